/*
 * Saves a new or edited line through DA, then reloads ProcessingROUTEClass.linelist and returns a
 * Vietnamese confirmation message.
 */
using BusMapProject.BUS.DataTransferObject;
using BusMapProject.BUS.DataAccess;

namespace BusMapProject.BUS.BusinessLogic
{
    public class ad_Processings
    {
        //Lưu line cùng các điểm của nó
        public static string addLine(BUSLineDTO line)
        {
            new DA().InsertLine(line);
            // The reload must follow the write, or the cached list keeps the old lines.
            ProcessingROUTEClass.linelist = ProcessingROUTEClass.loadLineall();
            return "Đã thêm kết nối thành công";
        }

        public static string updateLine(BUSLineDTO line)
        {
            new DA().UpdateLine(line);
            ProcessingROUTEClass.linelist = ProcessingROUTEClass.loadLineall();
            return "Đã chỉnh sửa kết nối thành công";
        }
    }
}
