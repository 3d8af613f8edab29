/*
 * Declares the record operations: list every record, and create one from input that names a device
 * and a node.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Zalvotia.Ics.ComponentTrack.Records.Dtos;

namespace Zalvotia.Ics.ComponentTrack.Records;

public interface IComponentTrackRecordAppService
{
    Task<List<ComponentTrackRecordDto>> GetListAsync();
    Task<ComponentTrackRecordDto> CreateAsync(CreateComponentTrackRecordDto input);
}
