namespace BusMapProject
{
    public static class config
    {
        public static string ConnectionString = @"Data Source=.\SQLEXPRESS;AttachDbFilename=D:\Capstone\cstone\06 Programming\6.8 Release\0.6\BusMapProject\data\BUS_demo.mdf;Integrated Security=True;Connect Timeout=30;User Instance=True";
    }

}
