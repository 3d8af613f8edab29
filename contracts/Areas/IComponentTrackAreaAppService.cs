/*
 * Declares the area operations: get by id, list one group's areas, create inside a group, and
 * update without moving the area to another group.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zalvotia.Ics.ComponentTrack.Areas.Dtos;

namespace Zalvotia.Ics.ComponentTrack.Areas;

public interface IComponentTrackAreaAppService
{
    Task<ComponentTrackAreaDto> GetAsync(Guid id);
    Task<List<ComponentTrackAreaDto>> GetListAsync(Guid groupId);
    Task<ComponentTrackAreaDto> CreateAsync(CreateComponentTrackAreaDto input);
    Task<ComponentTrackAreaDto> UpdateAsync(Guid id, UpdateComponentTrackAreaDto input);
}
