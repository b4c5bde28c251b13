using System.Data;
using System.Collections.Generic;
using Doituong_dulieu;


namespace Ketnoi_database
{
    /// <summary>
    /// Each method opens and closes the shared connection through DataAccess for its own call.
    /// </summary>
    public class KNLoaiTaiSan
    {
        /// <summary>
        /// Lay loai tai san theo ma loai tai san
        /// </summary>
        /// <param name="maloaits">Ma loai tai san </param>
        /// <returns>
        /// Doi tuong loai tai san.
        /// null neu khong tim duoc </returns>
        public static DTLoaiTaiSan LayLoaiTS(string maloaits)
        {
            DTLoaiTaiSan LoaiTS = null;
            string sql = "SELECT * FROM DM_Loaitaisan WHERE MaloaiTS=?";
            // The single "?" is bound by position to the code parameter.
            DataTable dt = DataAccess.ExecQuery(sql, DataAccess.CreateParameter(maloaits));
            // Only the first matching row is read; null is returned when there is none.
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                LoaiTS = new DTLoaiTaiSan();
                // A DBNull in either column makes the string cast throw.
                LoaiTS.MaLoaiTS = (string)dr["MaloaiTS"];
                LoaiTS.TenLoaiTaiSan = (string)dr["Tenloaitaisan"];
                    
            }
            return LoaiTS;
        }

        /// <summary>
        /// Them loai tai san
        /// </summary>
        /// <param name="lts">Doi tuong loai tai san </param>
        public static bool ThemLoaiTS(DTLoaiTaiSan lts)
        {
            string sql = "INSERT INTO DM_Loaitaisan(MaloaiTS, Tenloaitaisan) VALUES(?,?)";
            // Parameters must stay in the same order as the INSERT column list, since binding is
            // positional.
            if (DataAccess.ExecNonQuery(sql, DataAccess.CreateParameter(lts.MaLoaiTS), DataAccess.CreateParameter(lts.TenLoaiTaiSan)) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Xoa loai tai san theo ma
        /// </summary>
        /// <param name="maloaits">Ma loai tai san </param>
        /// <returns>
        /// true: xoa thanh cong
        /// false: Neu that bai </returns>
        public static bool XoaLoaiTS(string maloaits)
        {
            string sql = "DELETE FROM DM_Loaitaisan WHERE MaloaiTS=?";
            // Returns false when no row had this code; database errors are thrown.
            if (DataAccess.ExecNonQuery(sql, DataAccess.CreateParameter(maloaits)) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Cap nhap loai tai san
        /// </summary>
        /// <param name="lts"> Doi tuong loai tai san </param>
        public static bool CapNhatLoaiTS(DTLoaiTaiSan lts)
        {
            string sql = "UPDATE DM_Loaitaisan SET Tenloaitaisan=? WHERE MaloaiTS=?";
            // The name comes first and the code last, matching the SET marker and then the WHERE
            // marker.
            if (DataAccess.ExecNonQuery(sql, DataAccess.CreateParameter(lts.TenLoaiTaiSan), DataAccess.CreateParameter(lts.MaLoaiTS)) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Lay ds ma loai tai san
        /// </summary>
        public static List<string> LayDSLoaiTS()
        {
            List<string> ListLoaiTS = new List<string>();
            string sql = "SELECT * FROM DM_Loaitaisan";
            DataTable dt = DataAccess.ExecQuery(sql);
            // A DBNull code in any row makes the cast throw and aborts the whole list.
            foreach (DataRow dr in dt.Rows)
                ListLoaiTS.Add((string)dr["MaloaiTS"]);
            return ListLoaiTS;
        }

        /// <summary>
        /// Lay bang loai tai san
        /// </summary>
        public static DataTable LayBangLoaiTS()
        {
            string sql = "SELECT * FROM DM_Loaitaisan";
            return DataAccess.ExecQuery(sql);
        }

        /// <summary>
        /// Cap nhat bang loai tai san
        /// </summary>
        /// <param name="dtLoaiTS"> Bang loai tai san</param>
        public static int CapNhatBangLoaiTS(DataTable dtLoaiTS)
        {
            string sql = "SELECT * FROM DM_Loaitaisan";
            // The command builder derives insert, update and delete commands from this SELECT to
            // write back the table's changed rows.
            return DataAccess.ExecUpdate(sql, dtLoaiTS);
        }

        /// <summary>
        /// Lay loai tai san theo ten
        /// </summary>
        /// <param name="tenTS">ten loai tai san </param>

        public static DTLoaiTaiSan LayLoaiTSTheoTen(string tenTS)
        {
            // Only MaLoaiTS and TenLoaiTaiSan are filled on the returned object.
            DTLoaiTaiSan LoaiTS = new DTLoaiTaiSan();
            string sql = "SELECT * FROM DM_Loaitaisan WHERE Tenloaitaisan=?";
            DataTable dt = DataAccess.ExecQuery(sql, DataAccess.CreateParameter(tenTS));
            // No match returns null; with duplicate names the first row wins.
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            else
            {
                DataRow dr = dt.Rows[0];
                LoaiTS.MaLoaiTS = (string)dr["MaloaiTS"];
                LoaiTS.TenLoaiTaiSan = (string)dr["Tenloaitaisan"];
                return LoaiTS;
            }
        }
    }
}
