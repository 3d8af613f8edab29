/*
 * Declares the client operations: get by id, list every client, create inside a group, and update
 * name, device number, index and remark.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zalvotia.Ics.ComponentTrack.Clients.Dtos;

namespace Zalvotia.Ics.ComponentTrack.Clients;

public interface IComponentTrackClientAppService
{
    Task<ComponentTrackClientDto> GetAsync(Guid id);
    Task<List<ComponentTrackClientDto>> GetListAsync();
    Task<ComponentTrackClientDto> CreateAsync(CreateComponentTrackClientDto input);
    Task<ComponentTrackClientDto> UpdateAsync(Guid id, UpdateComponentTrackClientDto input);
}
