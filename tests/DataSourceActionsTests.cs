/*
 * Posts form-encoded requests, shaped as a grid sends them, to the program hosted by the shared
 * ProgramFactory fixture and checks the JSON envelopes that come back. Every HTTP test goes
 * through Post, which fails on a non-success status before parsing the body as an object with
 * Data, Total or Errors. One test skips HTTP and runs data-annotation validation on a facture view
 * model directly.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The patient and grid actions answer data-source requests posted as a grid posts them.
    /// </summary>
    public class DataSourceActionsTests : IClassFixture<ProgramFactory>
    {
        /// <summary>
        /// xUnit creates one ProgramFactory for the whole class through IClassFixture and hands it
        /// to the constructor, so all tests share one hosted program.
        /// </summary>
        private readonly ProgramFactory factory;

        public DataSourceActionsTests(ProgramFactory factory)
        {
            this.factory = factory;
        }

        private async Task<JObject> Post(string url, params (string, string)[] form)
        {
            // The tuples become form fields in the order given, and each call takes a fresh client
            // from the factory.
            var response = await factory.CreateClient().PostAsync(url, new FormUrlEncodedContent(form.Select(f => new KeyValuePair<string, string>(f.Item1, f.Item2))));
            // A failing action surfaces here as an HTTP error rather than as a JSON parse error
            // further down.
            response.EnsureSuccessStatusCode();
            return JObject.Parse(await response.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task Patient_Read_pages_sorts_and_filters_the_patients()
        {
            // Sort and filter use the grid's "field-dir" and "field~op~value" syntax; IDs above 5,
            // descending, leave exactly one patient, 12.
            var read = await Post("/Patient/Patient_Read", ("page", "1"), ("pageSize", "10"), ("sort", "patientID-desc"), ("filter", "patientID~gt~5"));
            Assert.Equal(1, (int)read["Total"]);
            var patient = Assert.Single(read["Data"]);
            Assert.Equal(12, (int)patient["patientID"]);
            Assert.Equal("PostTreatment", (string)patient["treatment"][1]["treatment"]);

            // A filter matching nothing gives Total 0 and an empty Data array, not an error.
            var none = await Post("/Patient/Patient_Read", ("page", "1"), ("pageSize", "10"), ("filter", "patientID~eq~5"));
            Assert.Equal(0, (int)none["Total"]);
            Assert.Empty(none["Data"]);
        }

        [Fact]
        public async Task Patient_edits_echo_the_record_with_model_errors()
        {
            var update = await Post("/Patient/Patient_Update", ("patientID", "7"), ("treatment[0].treatmentID", "2"), ("treatment[0].treatment", "PostTreatment"));
            var record = Assert.Single(update["Data"]);
            Assert.Equal(7, (int)record["patientID"]);
            Assert.Equal(2, (int)record["treatment"][0]["treatmentID"]);
            Assert.Equal(JTokenType.Null, update["Errors"].Type);

            // "abc" cannot bind to the numeric patientID, so the record is still echoed while
            // Errors carries that field's message quoting the bad value.
            var create = await Post("/Patient/Patient_Create", ("patientID", "abc"));
            Assert.Single(create["Data"]);
            Assert.Contains("abc", (string)create["Errors"]["patientID"]["errors"][0]);
        }

        [Fact]
        public void Facture_number_longer_than_25_characters_fails_validation_with_its_message()
        {
            var facture = new KendoUIMVC5.Models.FactureViewModel { NouveauNumeroFacture = new string('7', 26) };
            var results = new List<System.ComponentModel.DataAnnotations.ValidationResult>();

            // The final true checks every property attribute; 26 characters is one over the 25
            // allowed.
            Assert.False(System.ComponentModel.DataAnnotations.Validator.TryValidateObject(facture, new System.ComponentModel.DataAnnotations.ValidationContext(facture), results, true));
            Assert.Equal("Le champ NouveauNumeroFacture ne doit pas dépasser 25 caractères.", Assert.Single(results).ErrorMessage);
        }

        [Fact]
        public async Task LoadGrid_pages_sorts_and_filters_the_file()
        {
            // Four rows pass the filter; sorted by ID descending, page 2 of size 2 holds the third
            // and fourth, 1002 then 1001.
            var grid = await Post("/Grid/LoadGrid", ("page", "2"), ("pageSize", "2"), ("sort", "ID-desc"), ("filter", "CODE_FLUX~neq~'CHQ'"));
            Assert.Equal(4, (int)grid["Total"]);
            Assert.Equal(new long[] { 1002, 1001 }, grid["Data"].Select(r => (long)r["ID"]));
            Assert.Equal("Atelier Moreau", (string)grid["Data"][1]["RAISONSOCIALE"]);
        }
    }
}
