/*
 * Integration tests that call the home controller through the in-memory client of ProgramFactory,
 * which IClassFixture shares across this class. They depend on the seeded data: three employees
 * with eids 1 to 3, the second being Bruno Keller, aged 45, with salary 61000.
 */
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class HomeControllerTests : IClassFixture<ProgramFactory>
    {
        private readonly ProgramFactory factory;

        public HomeControllerTests(ProgramFactory factory)
        {
            this.factory = factory;
        }

        [Fact]
        public async Task Index_lists_the_seeded_employees()
        {
            // The root path serves the index page, which must show the seeded employee names.
            string page = await factory.CreateClient().GetStringAsync("/");
            Assert.Contains("Alice Martin", page);
            Assert.Contains("Chloe Dubois", page);
        }

        [Fact]
        public async Task About_answers()
        {
            var response = await factory.CreateClient().GetAsync("/Home/About");
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        }

        [Fact]
        public async Task GetData_returns_all_employees_with_their_member_names()
        {
            var all = JArray.Parse(await factory.CreateClient().GetStringAsync("/Home/GetData"));
            // The eids are compared as an ordered sequence, so GetData must return the employees
            // in id order.
            Assert.Equal(new[] { 1, 2, 3 }, all.Select(e => (int)e["eid"]));
            Assert.Equal("Bruno Keller", (string)all[1]["ename"]);
            Assert.Equal(45, (int)all[1]["age"]);
            Assert.Equal(61000L, (long)all[1]["salary"]);
        }

        [Fact]
        public async Task PutData_returns_the_employee_with_the_id_or_none()
        {
            var client = factory.CreateClient();
            var one = JArray.Parse(await client.GetStringAsync("/Home/PutData?eid=2"));
            Assert.Equal("Bruno Keller", (string)Assert.Single(one)["ename"]);
            // An unknown id gives an empty JSON array rather than an error response.
            Assert.Equal("[]", await client.GetStringAsync("/Home/PutData?eid=99"));
        }
    }
}
