using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Zalvotia.Ics.ComponentTrack.Records.Dtos;

namespace Zalvotia.Ics.ComponentTrack.Records;

/// <summary>
/// Where the tracking devices report; an unknown device or node code is answered 400.
/// </summary>
[Route("api/ics/component-track/component-track-record")]
public class ComponentTrackRecordController(IComponentTrackRecordAppService service) : ControllerBase
{
    [HttpPost]
    public async Task<IActionResult> CreateAsync([FromBody] CreateComponentTrackRecordDto input)
    {
        try
        {
            return Ok(await service.CreateAsync(input));
        }
        catch (AbpException exception)
        {
            return BadRequest(exception.Message);
        }
    }
}
