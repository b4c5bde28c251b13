using System.Data;
using System.Collections.Generic;
using Quanlytaisan.Doituong_dulieu;

using Ketnoi_database;


namespace Quanlytaisan.Ketnoi_database
{
    /// <summary>
    /// Warehouse codes are integers here, unlike the string codes in the other tables.
    /// </summary>
    public class KNKho
    {

        /// <summary>
        /// Lay kho theo ma kho
        /// </summary>
        /// <param name="makho">Ma kho </param>
        /// <returns>
        /// Doi tuong kho.
        /// null neu khong tim duoc </returns>
        public static DTKho LayKho(int makho)
        {
            DTKho Kho = null;
            // The integer code is joined into the SQL text; an int gives only digits, so the text
            // stays well formed.
            string sql = "SELECT * FROM DM_Kho WHERE MaKho=" + makho;
            DataTable dt = DataAccess.ExecQuery(sql);
            // Only the first matching row is read; null is returned when there is none.
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                Kho = new DTKho();
                // The cast to int needs the MaKho column to be a 32-bit integer.
                Kho.Makho = (int)dr["MaKho"];
                Kho.TenKho = (string)dr["TenKho"];

            }
            return Kho;
        }

        /// <summary>
        /// Them kho
        /// </summary>
        /// <param name="kho">Doi tuong kho </param>
        public static bool ThemKho(DTKho kho)
        {
            string sql = "INSERT INTO DM_Kho(MaKho, TenKho) VALUES(?,?)";
            // The code and name must stay in INSERT column order, since binding is positional.
            if (DataAccess.ExecNonQuery(sql, DataAccess.CreateParameter(kho.Makho), DataAccess.CreateParameter(kho.TenKho)) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Xoa kho theo ma
        /// </summary>
        /// <param name="makho">Ma kho </param>
        /// <returns>
        /// true: xoa thanh cong
        /// false: Neu that bai </returns>
        public static bool XoaKho(int makho)
        {
            string sql = "DELETE FROM DM_Kho WHERE MaKho =" + makho;
            // Returns false when no warehouse had this code.
            if (DataAccess.ExecNonQuery(sql) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Cap nhap kho
        /// </summary>
        /// <param name="kho"> Doi tuong Kho</param>
        public static bool CapNhatKho(DTKho kho)
        {
            // Only the name is a parameter; the code is joined into the WHERE clause as text.
            string sql = "UPDATE DM_Kho SET TenKho=? WHERE MaKho=" + kho.Makho;
            if (DataAccess.ExecNonQuery(sql, DataAccess.CreateParameter(kho.TenKho)) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Lay ds kho
        /// </summary>
        public static List<int> LayDSKho()
        {
            List<int> ListKho = new List<int>();
            string sql = "SELECT * FROM DM_Kho";
            DataTable dt = DataAccess.ExecQuery(sql);
            foreach (DataRow dr in dt.Rows)
                ListKho.Add((int)dr["MaKho"]);
            return ListKho;
        }

        /// <summary>
        /// Lay bang kho
        /// </summary>
        public static DataTable LayBangKho()
        {
            string sql = "SELECT * FROM DM_Kho";
            return DataAccess.ExecQuery(sql);
        }

        /// <summary>
        /// Cap nhat bang Kho
        /// </summary>
        /// <param name="dtkho"> Bang Kho </param>
        public static int CapNhatBangKho(DataTable dtkho)
        {
            string sql = "SELECT * FROM DM_Kho";
            // The command builder uses this SELECT to derive the commands that write back the
            // table's changes.
            return DataAccess.ExecUpdate(sql, dtkho);
        }

        /// <summary>
        /// Lay kho theo ten
        /// </summary>
        /// <param name="tenKho">ten kho </param>

        public static DTKho LayKhoTheoTen(string tenKho)
        {
            // Only Makho and TenKho are filled on the returned object.
            DTKho kho = new DTKho();
            string sql = "SELECT * FROM DM_Kho WHERE Tenkho=?";
            DataTable dt = DataAccess.ExecQuery(sql, DataAccess.CreateParameter(tenKho));
            // No match returns null; with duplicate names the first row wins.
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            else
            {
                DataRow dr = dt.Rows[0];
                kho.Makho = (int)dr["MaKho"];
                kho.TenKho = (string)dr["TenKho"];
                return kho;
            }
        }
    }
}
