/*
 * Requests the patients grid page through the test host client and checks, by substring, the
 * page's content. It expects the grid container and the kendoGrid script with its four CRUD
 * endpoint URLs. It also expects a list of the two phases, each with its data-id.
 */
using System.Threading.Tasks;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The patients grid page of the program.
    /// </summary>
    public class PatientGridPageTests : IClassFixture<ProgramFactory>
    {
        /// <summary>
        /// One factory is shared by every test in this class through the class fixture, so its host
        /// is built once for the class.
        /// </summary>
        private readonly ProgramFactory factory;

        public PatientGridPageTests(ProgramFactory factory)
        {
            this.factory = factory;
        }

        [Fact]
        public async Task Get_patient_grid_renders_the_grid_bound_to_the_four_patient_actions_and_the_phases()
        {
            var html = await factory.CreateClient().GetStringAsync("/Patient/Grid");

            Assert.Contains("<div id=\"patients\"></div>", html);
            Assert.Contains("jQuery(\"#patients\").kendoGrid(", html);
            Assert.Contains("\"read\":{\"url\":\"/Patient/Patient_Read\"}", html);
            Assert.Contains("\"create\":{\"url\":\"/Patient/Patient_Create\"}", html);
            Assert.Contains("\"update\":{\"url\":\"/Patient/Patient_Update\"}", html);
            Assert.Contains("\"destroy\":{\"url\":\"/Patient/Patient_Delete\"}", html);
            Assert.Contains("<li data-id=\"1\">PreTreatment</li>", html);
            Assert.Contains("<li data-id=\"2\">PostTreatment</li>", html);
        }
    }
}
