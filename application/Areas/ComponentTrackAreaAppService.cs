/*
 * Serves areas through the shared get, create and update, and lists the areas of one group. Every
 * read loads the area's group, so AutoMapper can flatten Group.Name into the DTO's GroupName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.ComponentTrack.Areas.Dtos;

namespace Zalvotia.Ics.ComponentTrack.Areas;

public class ComponentTrackAreaAppService(ComponentTrackDbContext dbContext, IMapper mapper)
    : ComponentTrackAppService<ComponentTrackArea, ComponentTrackAreaDto, CreateComponentTrackAreaDto, UpdateComponentTrackAreaDto>(dbContext, mapper),
        IComponentTrackAreaAppService, ITransientDependency
{
    /// <summary>
    /// GetAsync, UpdateAsync and the list all read through this join; without the Include, Group
    /// stays unloaded and GroupName maps to null.
    /// </summary>
    protected override IQueryable<ComponentTrackArea> Query => base.Query.Include(area => area.Group);

    /// <summary>
    /// An unknown group id gives an empty list. Areas are sorted by Index, and the database orders
    /// equal values as it likes.
    /// </summary>
    public Task<List<ComponentTrackAreaDto>> GetListAsync(Guid groupId) =>
        GetListAsync(Query.Where(area => area.GroupId == groupId).OrderBy(area => area.Index));
}
