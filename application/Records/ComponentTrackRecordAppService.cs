/*
 * Lists position records newest first and creates them from a device number and a node code. The
 * group and component are copied from the client and node that are found. There is no update or
 * get by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.ComponentTrack.Records.Dtos;

namespace Zalvotia.Ics.ComponentTrack.Records;

public class ComponentTrackRecordAppService(ComponentTrackDbContext dbContext, IMapper mapper) : IComponentTrackRecordAppService, ITransientDependency
{
    public async Task<List<ComponentTrackRecordDto>> GetListAsync()
    {
        // Client and Node are joined for the DTO, and records are ordered by CreationTime with the
        // newest first.
        return mapper.Map<List<ComponentTrackRecordDto>>(await dbContext.Set<ComponentTrackRecord>()
            .Include(record => record.Client).Include(record => record.Node)
            .OrderByDescending(record => record.CreationTime).ToListAsync());
    }

    /// <summary>
    /// The record takes its group from the client with the device number and its component from the
    /// node with the code; an unknown one throws.
    /// </summary>
    public async Task<ComponentTrackRecordDto> CreateAsync(CreateComponentTrackRecordDto input)
    {
        // The device number must match a stored client; otherwise AbpException is thrown before
        // anything is added.
        var client = await dbContext.Set<ComponentTrackClient>().FirstOrDefaultAsync(client => client.DeviceNo == input.DeviceNo)
                     ?? throw new AbpException($"Unknown device {input.DeviceNo}");
        var node = await dbContext.Set<ComponentTrackNode>().FirstOrDefaultAsync(node => node.Code == input.NodeCode)
                   ?? throw new AbpException($"Unknown node {input.NodeCode}");
        // Setting the navigations lets EF Core fill ClientId and NodeId on save. GroupId and
        // ComponentId are plain copies, not links.
        var record = new ComponentTrackRecord
        {
            Client = client, GroupId = client.GroupId, Node = node, ComponentId = node.ComponentId,
            Lng = input.Lng, Lat = input.Lat, CreationTime = DateTime.Now,
        };
        dbContext.Add(record);
        await dbContext.SaveChangesAsync();
        // Maps the saved entity directly: Client and Node are already attached, so the DTO sees
        // them without reloading.
        return mapper.Map<ComponentTrackRecordDto>(record);
    }
}
