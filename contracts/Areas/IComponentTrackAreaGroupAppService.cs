/*
 * Declares the area group operations: get by id, list all groups, and create and update, which
 * both take the same input shape.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zalvotia.Ics.ComponentTrack.Areas.Dtos;

namespace Zalvotia.Ics.ComponentTrack.Areas;

public interface IComponentTrackAreaGroupAppService
{
    Task<ComponentTrackAreaGroupDto> GetAsync(Guid id);
    Task<List<ComponentTrackAreaGroupDto>> GetListAsync();
    Task<ComponentTrackAreaGroupDto> CreateAsync(CreateUpdateComponentTrackAreaGroupDto input);
    Task<ComponentTrackAreaGroupDto> UpdateAsync(Guid id, CreateUpdateComponentTrackAreaGroupDto input);
}
