using System.Data;
using System.Collections.Generic;
using Doituong_dulieu;


namespace Ketnoi_database
{
    /// <summary>
    /// Each method opens and closes the shared connection through DataAccess for its own call.
    /// </summary>
    public class KNNhaCungCap
    {
        /// <summary>
        /// Lay nha cung cap theo ma nha cung cap
        /// </summary>
        /// <param name="mancc">Ma nha cung cap </param>
        /// <returns>
        /// Doi tuong nha cung cap.
        /// null neu khong tim duoc </returns>
        public static DTNhaCungCap LayLoaiNCC(string mancc)
        {
            DTNhaCungCap NCC = null;
            string sql = "SELECT * FROM Nhacungcap WHERE Ma_NCC=?";
            DataTable dt = DataAccess.ExecQuery(sql, DataAccess.CreateParameter(mancc));
            // Only the first matching row is read; null is returned when the code is not found.
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                NCC = new DTNhaCungCap();
                NCC.Ma_NCC = (string)dr["Ma_NCC"];
                NCC.Ten_NCC = (string)dr["Ten_NCC"];
                NCC.DiaChi = (string)dr["Diachi"];
                NCC.Tel = (string)dr["Tel"];
                // Every column here is cast to string, so a DBNull value, MST included, throws.
                NCC.MST = (string)dr["MST"];
            }
            return NCC;
        }

        /// <summary>
        /// Them nha cung cap
        /// </summary>
        /// <param name="ncc">Doi tuong nha cung cap </param>
        public static bool ThemNCC(DTNhaCungCap ncc)
        {
            string sql = "INSERT INTO Nhacungcap(Ma_NCC, Ten_NCC, Diachi, Tel, MST) VALUES(?,?,?,?,?)";
            // Parameter order must follow the INSERT column list, because "?" is bound by
            // position.
            if (DataAccess.ExecNonQuery(sql, DataAccess.CreateParameter(ncc.Ma_NCC), DataAccess.CreateParameter(ncc.Ten_NCC),
                DataAccess.CreateParameter(ncc.DiaChi), DataAccess.CreateParameter(ncc.Tel), DataAccess.CreateParameter(ncc.MST)) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Xoa nha cung cap theo ma
        /// </summary>
        /// <param name="mancc">Ma nha cung cap </param>
        /// <returns>
        /// true: xoa thanh cong
        /// false: Neu that bai </returns>
        public static bool XoaNCC(string mancc)
        {
            string sql = "DELETE FROM Nhacungcap WHERE Ma_NCC=?";
            // Returns false when no supplier had this code.
            if (DataAccess.ExecNonQuery(sql, DataAccess.CreateParameter(mancc)) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Cap nhap nha cung cap
        /// </summary>
        /// <param name="ncc"> Doi tuong nha cung cap </param>
        public static bool CapNhatNCC(DTNhaCungCap ncc)
        {
            string sql = "UPDATE Nhacungcap SET Ten_NCC=?,Diachi=?,Tel=?,MST=? WHERE Ma_NCC=?";
            // Ma_NCC is passed last to fill the WHERE marker after the four SET markers.
            if (DataAccess.ExecNonQuery(sql, DataAccess.CreateParameter(ncc.Ten_NCC), DataAccess.CreateParameter(ncc.DiaChi),
                DataAccess.CreateParameter(ncc.Tel), DataAccess.CreateParameter(ncc.MST), DataAccess.CreateParameter(ncc.Ma_NCC)) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Lay ds ma nha cung cap
        /// </summary>
        public static List<string> LayDSNCC()
        {
            List<string> ListNCC = new List<string>();
            string sql = "SELECT * FROM Nhacungcap";
            DataTable dt = DataAccess.ExecQuery(sql);
            // Codes come back in the order the table returns them; a DBNull code throws.
            foreach (DataRow dr in dt.Rows)
                ListNCC.Add((string)dr["Ma_NCC"]);
            return ListNCC;
        }

        /// <summary>
        /// Lay bang nha cung cap
        /// </summary>
        public static DataTable LayBangNCC()
        {
            string sql = "SELECT * FROM Nhacungcap";
            return DataAccess.ExecQuery(sql);
        }

        /// <summary>
        /// Cap nhat bang ncc
        /// </summary>
        /// <param name="dtncc"> Bang ncc</param>
        public static int CapNhatBangNCC(DataTable dtncc)
        {
            string sql = "SELECT * FROM Nhacungcap";
            // The command builder needs this SELECT to derive the commands that write back the
            // changed rows.
            return DataAccess.ExecUpdate(sql, dtncc);
        }

        /// <summary>
        /// Lay nha cung cap theo ten
        /// </summary>
        /// <param name="NCC">ten nha cung cap </param>

        public static DTNhaCungCap LayNCCTheoTen(string NCC)
        {
            // Only Ma_NCC and Ten_NCC are filled on the returned object; the other fields keep
            // their defaults.
            DTNhaCungCap ncc = new DTNhaCungCap();
            string sql = "SELECT * FROM Nhacungcap WHERE Ten_NCC=?";
            DataTable dt = DataAccess.ExecQuery(sql, DataAccess.CreateParameter(NCC));
            // No match returns null; duplicate names give only the first row.
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            else
            {
                DataRow dr = dt.Rows[0];
                ncc.Ma_NCC = (string)dr["Ma_NCC"];
                ncc.Ten_NCC = (string)dr["Ten_NCC"];
                return ncc;
            }
        }
    }
}
