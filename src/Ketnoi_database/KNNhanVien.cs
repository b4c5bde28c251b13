using System.Data;
using System.Collections.Generic;
using Doituong_dulieu;


namespace Ketnoi_database
{
    /// <summary>
    /// Each method opens and closes the shared connection through DataAccess for its own call.
    /// </summary>
    public class KNNhanVien
    {
        /// <summary>
        /// Lay nhan vien theo ma nhan vien
        /// </summary>
        /// <param name="manv">Ma nhan vien </param>
        /// <returns>
        /// Doi tuong nhan vien.
        /// null neu khong tim duoc </returns>
        public static DTNhanVien LayNV(string manv)
        {
            DTNhanVien NV = null;
            string sql = "SELECT * FROM DM_Nhanvien WHERE MaNV=?";
            DataTable dt = DataAccess.ExecQuery(sql, DataAccess.CreateParameter(manv));
            // Only the first matching row is read; null is returned when there is none.
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                NV = new DTNhanVien();
                NV.MaNV = (string)dr["MaNV"];
                NV.TenNhanVien = (string)dr["Tennhanvien"];
                NV.Tel = (string)dr["Tel"];
                // Any DBNull in these columns makes the string cast throw.
                NV.ChucVu = (string)dr["Chuc_vu"];
                NV.MaKP = (string)dr["MaKP"];

            }
            return NV;
        }

        /// <summary>
        /// Them nhan vien
        /// </summary>
        /// <param name="nv">Doi tuong nhan vien </param>
        public static bool ThemNV(DTNhanVien nv)
        {
            string sql = "INSERT INTO DM_Nhanvien(MaNV, Tennhanvien, Tel, Chuc_vu, MaKP) VALUES(?,?,?,?,?)";
            // Parameter order must match the INSERT column list because binding is positional.
            if (DataAccess.ExecNonQuery(sql, DataAccess.CreateParameter(nv.MaNV), DataAccess.CreateParameter(nv.TenNhanVien),
                DataAccess.CreateParameter(nv.Tel), DataAccess.CreateParameter(nv.ChucVu), DataAccess.CreateParameter(nv.MaKP)) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Xoa nhan vien theo ma
        /// </summary>
        /// <param name="manv">Ma nhan vien </param>
        /// <returns>
        /// true: xoa thanh cong
        /// false: Neu that bai </returns>
        public static bool XoaNV(string manv)
        {
            string sql = "DELETE FROM DM_Nhanvien WHERE MaNV=?";
            // Returns false when no employee had this code.
            if (DataAccess.ExecNonQuery(sql, DataAccess.CreateParameter(manv)) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Cap nhap nhan vien
        /// </summary>
        /// <param name="nv"> Doi tuong nhan vien</param>
        public static bool CapNhatNV(DTNhanVien nv)
        {
            string sql = "UPDATE DM_Nhanvien SET Tennhanvien=?,Tel=?,Chuc_vu=?,Makp=? WHERE MaNV=?";
            // The code goes last, after the four SET values, to fill the WHERE marker.
            if (DataAccess.ExecNonQuery(sql, DataAccess.CreateParameter(nv.TenNhanVien), DataAccess.CreateParameter(nv.Tel),
                DataAccess.CreateParameter(nv.ChucVu), DataAccess.CreateParameter(nv.MaKP), DataAccess.CreateParameter(nv.MaNV)) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Lay ds ma nhan vien
        /// </summary>
        public static List<string> LayDSNV()
        {
            List<string> ListNV = new List<string>();
            string sql = "SELECT * FROM DM_Nhanvien";
            DataTable dt = DataAccess.ExecQuery(sql);
            // A DBNull code in any row throws and aborts the list.
            foreach (DataRow dr in dt.Rows)
                ListNV.Add((string)dr["MaNV"]);
            return ListNV;
        }

        /// <summary>
        /// Lay bang nhan vien
        /// </summary>
        public static DataTable LayBangNV()
        {
            string sql = "SELECT * FROM DM_Nhanvien";
            return DataAccess.ExecQuery(sql);
        }

        /// <summary>
        /// Cap nhat bang nhan vien
        /// </summary>
        /// <param name="dtnv"> Bang nhan vien</param>
        public static int CapNhatBangNV(DataTable dtnv)
        {
            string sql = "SELECT * FROM DM_Nhanvien";
            // The command builder derives the write commands from this SELECT and applies the
            // table's pending changes.
            return DataAccess.ExecUpdate(sql, dtnv);
        }

        /// <summary>
        /// Lay nhan vien theo ten
        /// </summary>
        /// <param name="tenNV">ten nhan vien </param>

        public static DTNhanVien LayNVTheoTen(string tenNV)
        {
            // Only MaNV and TenNhanVien are filled; the other fields are left at their defaults.
            DTNhanVien NV = new DTNhanVien();
            string sql = "SELECT * FROM DM_Nhanvien WHERE Tennhanvien=?";
            DataTable dt = DataAccess.ExecQuery(sql, DataAccess.CreateParameter(tenNV));
            // No match returns null; with duplicate names the first row wins.
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            else
            {
                DataRow dr = dt.Rows[0];
                NV.MaNV = (string)dr["MaNV"];
                NV.TenNhanVien = (string)dr["Tennhanvien"];
                return NV;
            }
        }
    }
}
