/*
 * Serves nodes through the shared get, create and update and lists them sorted by Code. The mapper
 * fills in each node's component name and code.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.ComponentTrack.Nodes.Dtos;

namespace Zalvotia.Ics.ComponentTrack.Nodes;

public class ComponentTrackNodeAppService(ComponentTrackDbContext dbContext, IMapper mapper)
    : ComponentTrackAppService<ComponentTrackNode, ComponentTrackNodeDto, CreateComponentTrackNodeDto, UpdateComponentTrackNodeDto>(dbContext, mapper),
        IComponentTrackNodeAppService, ITransientDependency
{
    public Task<List<ComponentTrackNodeDto>> GetListAsync() => GetListAsync(Query.OrderBy(node => node.Code));
}
