/*
 * Converts between the application DTOs and the Razor page view models for area groups, areas,
 * clients and nodes. Polygon data is a coordinate list on the DTO side and a single JSON string on
 * the view model side. Those maps therefore serialize on the way to the page and deserialize on
 * the way back, and every other member is matched by name.
 */
using AutoMapper;
using Zalvotia.Ics.ComponentTrack.Areas.Dtos;
using Zalvotia.Ics.ComponentTrack.Clients.Dtos;
using Zalvotia.Ics.ComponentTrack.Nodes.Dtos;
using Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Areas.ComponentTrackArea.ViewModels;
using Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Areas.ComponentTrackAreaGroup.ViewModels;
using Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Clients.ComponentTrackClient.ViewModels;
using Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Nodes.ComponentTrackNode.ViewModels;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Zalvotia.Ics.ComponentTrack.Web
{
    public class ComponentTrackWebAutoMapperProfile : Profile
    {
        public ComponentTrackWebAutoMapperProfile()
        {
            // The form edits the polygon as text, so the coordinate list is written out as JSON;
            // two points become, for example, "[[1.5,2.0],[3.0,4.0]]".
            CreateMap<ComponentTrackAreaGroupDto, CreateEditComponentTrackAreaGroupViewModel>()
                .ForMember(x => x.PolygonData,
                    options => options.MapFrom(s => JsonConvert.SerializeObject(s.PolygonData)));
            // This reverses the map above: the posted JSON text is parsed into a list of
            // two-number arrays before it reaches the create-or-update DTO.
            CreateMap<CreateEditComponentTrackAreaGroupViewModel, CreateUpdateComponentTrackAreaGroupDto>()
                .ForMember(x => x.PolygonData,
                    options => options.MapFrom(s => JsonConvert.DeserializeObject<List<double[]>>(s.PolygonData)));

            CreateMap<ComponentTrackAreaDto, CreateComponentTrackAreaViewModel>()
                .ForMember(x => x.PolygonData,
                    options => options.MapFrom(s => JsonConvert.SerializeObject(s.PolygonData)));
            CreateMap<CreateComponentTrackAreaViewModel, CreateComponentTrackAreaDto>()
                .ForMember(x => x.PolygonData,
                    options => options.MapFrom(s => JsonConvert.DeserializeObject<List<double[]>>(s.PolygonData)));
            CreateMap<EditComponentTrackAreaViewModel, UpdateComponentTrackAreaDto>();

            CreateMap<ComponentTrackClientDto, EditComponentTrackClientViewModel>();
            CreateMap<CreateComponentTrackClientViewModel, CreateComponentTrackClientDto>();
            CreateMap<EditComponentTrackClientViewModel, UpdateComponentTrackClientDto>();

            CreateMap<ComponentTrackNodeDto, EditComponentTrackNodeViewModel>();
            CreateMap<CreateComponentTrackNodeViewModel, CreateComponentTrackNodeDto>();
            CreateMap<EditComponentTrackNodeViewModel, UpdateComponentTrackNodeDto>();
        }
    }
}
