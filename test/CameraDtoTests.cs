/*
 * Checks that deserializing CreateUpdateLocalMonitorCameraDto with System.Text.Json gives Port 554
 * when the JSON omits it and keeps a sent port.
 */
using System.Text.Json;
using Xunit;
using Zalvotia.Ics.LocalMonitor.Cameras.Dtos;

namespace Zalvotia.Ics.LocalMonitor
{
    public class CameraDtoTests
    {
        [Fact]
        public void Port_defaults_to_554_unless_sent()
        {
            Assert.Equal(554, JsonSerializer.Deserialize<CreateUpdateLocalMonitorCameraDto>("{\"Name\":\"Gate\"}").Port);
            Assert.Equal(8554, JsonSerializer.Deserialize<CreateUpdateLocalMonitorCameraDto>("{\"Port\":8554}").Port);
        }
    }
}
