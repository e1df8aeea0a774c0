using System.IO;
using BusMapProject;
using BusMapProject.BUS.DataAccess;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BusMapProject.Tests
{
    //Mọi test dùng chung một file SQLite mới, tạo từ schema, trước khi các lớp tĩnh được nạp
    public abstract class TestDb
    {
        /// <summary>
        /// Runs once, before any test's field initializers load the static classes, so every cached
        /// list reads this fresh temp database.
        /// </summary>
        static TestDb()
        {
            string file = Path.GetTempFileName();
            config.ConnectionString = "Data Source=" + file;
            DA.Execute(File.ReadAllText("BUS_demo.sql"));
        }
    }
}
