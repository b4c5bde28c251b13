using System.Data;
using System.Collections.Generic;
using Doituong_dulieu;


namespace Ketnoi_database
{
    /// <summary>
    /// Each method opens and closes the shared connection through DataAccess for its own call.
    /// </summary>
    public class KNKhoaPhong
    {
        /// <summary>
        /// Lay kp theo ma kp
        /// </summary>
        /// <param name="makp">Ma kp </param>
        /// <returns>
        /// Doi tuong kp.
        /// null neu khong tim duoc </returns>
        public static DTKhoaPhong LayKP(string makp)
        {
            DTKhoaPhong KP = null;
            string sql = "SELECT * FROM Khoaphong WHERE MaKP=?";
            DataTable dt = DataAccess.ExecQuery(sql, DataAccess.CreateParameter(makp));
            // Only the first matching row is read; null is returned when the code is not found.
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                KP = new DTKhoaPhong();
                KP.MaKP = (string)dr["MaKP"];
                // A DBNull name makes the string cast throw.
                KP.TenKP = (string)dr["TenKP"];

            }
            return KP;
        }

        /// <summary>
        /// Them kp
        /// </summary>
        /// <param name="kp">Doi tuong kp </param>
        public static bool ThemKP(DTKhoaPhong kp)
        {
            string sql = "INSERT INTO Khoaphong(MaKP, TenKP) VALUES(?,?)";
            // The code and name must stay in INSERT column order, since "?" binds by position.
            if (DataAccess.ExecNonQuery(sql, DataAccess.CreateParameter(kp.MaKP), DataAccess.CreateParameter(kp.TenKP)) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Xoa kp theo ma
        /// </summary>
        /// <param name="makp">Ma kp </param>
        /// <returns>
        /// true: xoa thanh cong
        /// false: Neu that bai </returns>
        public static bool XoaKP(string makp)
        {
            string sql = "DELETE FROM Khoaphong WHERE MaKP =?";
            // Returns false when no row had this code.
            if (DataAccess.ExecNonQuery(sql, DataAccess.CreateParameter(makp)) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Cap nhap kp
        /// </summary>
        /// <param name="kp"> Doi tuong kp</param>
        public static bool CapNhatKP(DTKhoaPhong kp)
        {
            string sql = "UPDATE Khoaphong SET TenKP=? WHERE MaKP=?";
            // The name comes first for SET and the code last for WHERE.
            if (DataAccess.ExecNonQuery(sql, DataAccess.CreateParameter(kp.TenKP), DataAccess.CreateParameter(kp.MaKP)) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Lay ds kp
        /// </summary>
        public static List<string> LayDSKP()
        {
            List<string> ListKP = new List<string>();
            string sql = "SELECT * FROM Khoaphong";
            DataTable dt = DataAccess.ExecQuery(sql);
            // Codes are listed in the order the table returns them.
            foreach (DataRow dr in dt.Rows)
                ListKP.Add((string)dr["MaKP"]);
            return ListKP;
        }

        /// <summary>
        /// Lay bang kp
        /// </summary>
        public static DataTable LayBangKP()
        {
            string sql = "SELECT * FROM Khoaphong";
            return DataAccess.ExecQuery(sql);
        }

        /// <summary>
        /// Cap nhat bang kp
        /// </summary>
        /// <param name="dtkp"> Bang kp</param>
        public static int CapNhatBangKP(DataTable dtkp)
        {
            string sql = "SELECT * FROM Khoaphong";
            // The command builder uses this SELECT to derive the commands that save grid edits.
            return DataAccess.ExecUpdate(sql, dtkp);
        }

        /// <summary>
        /// Lay kp theo ten
        /// </summary>
        /// <param name="tenKP">ten kp </param>

        public static DTKhoaPhong LayKPTheoTen(string tenKP)
        {
            // Only MaKP and TenKP are filled on the returned object.
            DTKhoaPhong KP = new DTKhoaPhong();
            string sql = "SELECT * FROM Khoaphong WHERE TenKP=?";
            DataTable dt = DataAccess.ExecQuery(sql, DataAccess.CreateParameter(tenKP));
            // No match returns null; duplicates give only the first row.
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            else
            {
                DataRow dr = dt.Rows[0];
                KP.MaKP = (string)dr["MaKP"];
                KP.TenKP = (string)dr["TenKP"];
                return KP;
            }
        }
    }
}
