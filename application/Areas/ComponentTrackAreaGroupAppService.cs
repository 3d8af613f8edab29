/*
 * Serves area groups through the shared get, create and update, with one DTO for both create and
 * update, and lists every group.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.ComponentTrack.Areas.Dtos;

namespace Zalvotia.Ics.ComponentTrack.Areas;

public class ComponentTrackAreaGroupAppService(ComponentTrackDbContext dbContext, IMapper mapper)
    : ComponentTrackAppService<ComponentTrackAreaGroup, ComponentTrackAreaGroupDto, CreateUpdateComponentTrackAreaGroupDto, CreateUpdateComponentTrackAreaGroupDto>(dbContext, mapper),
        IComponentTrackAreaGroupAppService, ITransientDependency
{
    /// <summary>
    /// All groups are sorted by Index ascending, and the database orders equal Index values as it
    /// likes.
    /// </summary>
    public Task<List<ComponentTrackAreaGroupDto>> GetListAsync() => GetListAsync(Query.OrderBy(group => group.Index));
}
