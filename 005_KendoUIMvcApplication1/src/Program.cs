using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Serialization;

namespace KendoUIMvcApplication1
{
    /// <summary>
    /// Starts the web program: MVC with views, and the route table and error filter of MvcApplication.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Services.AddControllersWithViews(options =>
                {
                    MvcApplication.RegisterGlobalFilters(options.Filters);
                    // The patient models hold public fields, which MVC alone does not bind.
                    options.ModelBinderProviders.Insert(0, new FieldModelBinderProvider());
                })
                // JSON keeps the models' member names as written, public fields included.
                .AddNewtonsoftJson(options => options.SerializerSettings.ContractResolver = new DefaultContractResolver());
            foreach (var service in Kendo.Mvc.KendoServices.GetServices())
                builder.Services.Add(service);
            builder.Services.AddMemoryCache();
            builder.Services.AddSingleton<Kendo.Mvc.IKendoHttpContextHelper, Kendo.Mvc.KendoHttpContextHelper>();

            CreateDatabases(builder.Environment.ContentRootPath);

            var app = builder.Build();
            app.UseStaticFiles();
            app.UseMiddleware<Kendo.Mvc.KendoDeferredScriptsMiddleware>();
            app.UseRouting();
            MvcApplication.RegisterRoutes(app);
            app.Run();
        }

        /// <summary>
        /// The SQL Server stand-in reads catalog X from the SQLite file X.db in the folder BACKEND_SQLITE_DIR.
        /// Each App_Data/X.sql script creates X.db there when it is missing.
        /// </summary>
        private static void CreateDatabases(string contentRoot)
        {
            string folder = Environment.GetEnvironmentVariable("BACKEND_SQLITE_DIR");
            if (string.IsNullOrEmpty(folder))
                throw new InvalidOperationException("Set BACKEND_SQLITE_DIR to the folder of the SQLite databases.");
            Directory.CreateDirectory(folder);
            foreach (string script in Directory.GetFiles(Path.Combine(contentRoot, "App_Data"), "*.sql"))
            {
                string file = Path.Combine(folder, Path.GetFileNameWithoutExtension(script) + ".db");
                if (File.Exists(file))
                    continue;
                // Built aside and moved in, so a program starting at the same time never sees half a database.
                string temp = file + "." + Guid.NewGuid().ToString("N");
                using (var conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = temp, Pooling = false }.ConnectionString))
                {
                    conn.Open();
                    var cmd = conn.CreateCommand();
                    cmd.CommandText = File.ReadAllText(script);
                    cmd.ExecuteNonQuery();
                }
                try { File.Move(temp, file); }
                catch (IOException) { File.Delete(temp); }
            }
        }
    }
}
