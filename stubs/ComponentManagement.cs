// Stand-in for the maker's component-management module (not served): its component-info API, which
// the node form's EasySelector reads, and the lookup the node and record services use, from the data
// file components.json.
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;

namespace Zalvotia.Ics.ComponentManagement;

public record ComponentInfoDto(Guid Id, string Name, string Code);

[Route("api/ics/component-management/component-info")]
public class ComponentInfoController : ControllerBase
{
    private static readonly List<ComponentInfoDto> Components = JsonConvert.DeserializeObject<List<ComponentInfoDto>>(
        System.IO.File.ReadAllText(System.IO.Path.Combine(AppContext.BaseDirectory, "components.json")));

    public static ComponentInfoDto Find(Guid id) => Components.Find(component => component.Id == id);

    [HttpGet]
    public object GetList() => new { items = Components };

    [HttpGet("{id}")]
    public IActionResult Get(Guid id) => Find(id) is { } component ? Ok(component) : NotFound();
}
