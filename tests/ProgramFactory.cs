using System;
using System.IO;
using KendoUIMvcApplication1;
using Microsoft.AspNetCore.Mvc.Testing;

namespace Tests
{
    /// <summary>
    /// The part 005 program on the test host, its SQLite databases in one temp folder per test run.
    /// Use it as the fixture of every test class that requests pages or actions.
    /// </summary>
    public class ProgramFactory : WebApplicationFactory<Program>
    {
        static ProgramFactory()
        {
            Environment.SetEnvironmentVariable("BACKEND_SQLITE_DIR", Directory.CreateTempSubdirectory("backend-tests-").FullName);
        }
    }
}
