/*
 * Declares the node operations: get by id, list all, create for a component, and update code and
 * remark while the component stays fixed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zalvotia.Ics.ComponentTrack.Nodes.Dtos;

namespace Zalvotia.Ics.ComponentTrack.Nodes;

public interface IComponentTrackNodeAppService
{
    Task<ComponentTrackNodeDto> GetAsync(Guid id);
    Task<List<ComponentTrackNodeDto>> GetListAsync();
    Task<ComponentTrackNodeDto> CreateAsync(CreateComponentTrackNodeDto input);
    Task<ComponentTrackNodeDto> UpdateAsync(Guid id, UpdateComponentTrackNodeDto input);
}
