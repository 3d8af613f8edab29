/*
 * Serves clients through the shared get, create and update and lists all of them. Each read joins
 * the client's group so AutoMapper can flatten Group.Name into GroupName.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.ComponentTrack.Clients.Dtos;

namespace Zalvotia.Ics.ComponentTrack.Clients;

public class ComponentTrackClientAppService(ComponentTrackDbContext dbContext, IMapper mapper)
    : ComponentTrackAppService<ComponentTrackClient, ComponentTrackClientDto, CreateComponentTrackClientDto, UpdateComponentTrackClientDto>(dbContext, mapper),
        IComponentTrackClientAppService, ITransientDependency
{
    protected override IQueryable<ComponentTrackClient> Query => base.Query.Include(client => client.Group);

    /// <summary>
    /// Every client of every group, in one list sorted by Index.
    /// </summary>
    public Task<List<ComponentTrackClientDto>> GetListAsync() => GetListAsync(Query.OrderBy(client => client.Index));
}
