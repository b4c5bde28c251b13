using System.Data;
using System.Collections.Generic;
using Doituong_dulieu;


namespace Ketnoi_database
{
   /// <summary>
   /// Each method opens and closes the shared connection through DataAccess for its own call, so no
   /// state is kept between calls.
   /// </summary>
   public class KNTaiSan
    {
       /// <summary>
       /// Lay tai san theo ma tai san
       /// </summary>
       /// <param name="mats">Ma tai san </param>
       /// <returns>
       /// Doi tuong tai san.
       /// null neu khong tim duoc </returns>
       public static DTTaiSan LayTS(string mats)
       {
           DTTaiSan TS = null;
           string sql = "SELECT * FROM DM_Taisan WHERE MaTS=?";
           // Parameters are matched to the "?" markers by position, not by name.
           DataTable dt = DataAccess.ExecQuery(sql, DataAccess.CreateParameter(mats));
           // Only the first matching row is read; when there is none the method returns null.
           if (dt.Rows.Count > 0)
           {
               DataRow dr = dt.Rows[0];
               TS = new DTTaiSan();
               // A DBNull in any of these columns makes the string cast throw rather than give
               // null.
               TS.MaTS = (string)dr["MaTS"];
               TS.TenTaiSan = (string)dr["Tentaisan"];
               TS.XuatXu = (string)dr["Xuatxu"];
               TS.NamSanXuat = (string)dr["Namsanxuat"];
               TS.MaLoaiTS = (string)dr["MaLoaiTS"];
           }
           return TS;
       }

       /// <summary>
       /// Them tai san
       /// </summary>
       /// <param name="ts">Doi tuong tai san </param>
       public static bool ThemTS(DTTaiSan ts)
       {
           string sql =  "INSERT INTO DM_Taisan(MaTS, Tentaisan, Xuatxu, Namsanxuat, MaLoaiTS) VALUES(?,?,?,?,?)";
           // Parameter order must follow the column list in the INSERT text exactly, because OleDb
           // binds "?" by position.
           if (DataAccess.ExecNonQuery(sql, DataAccess.CreateParameter(ts.MaTS), DataAccess.CreateParameter(ts.TenTaiSan),
               DataAccess.CreateParameter(ts.XuatXu), DataAccess.CreateParameter(ts.NamSanXuat), DataAccess.CreateParameter(ts.MaLoaiTS)) > 0) 
               return true;
           return false;
       }

       /// <summary>
       /// Xoa tai san theo ma
       /// </summary>
       /// <param name="mats">Ma tai san </param>
       /// <returns>
       /// true: xoa thanh cong
       /// false: Neu that bai </returns>
       public static bool XoaTS(string mats)
       {
           string sql = "DELETE FROM DM_Taisan WHERE MaTS=?";
           // Returns false when no row had this code; a database error is thrown, not turned into
           // false.
           if (DataAccess.ExecNonQuery(sql, DataAccess.CreateParameter(mats)) > 0) 
               return true;
           return false;
       }

       /// <summary>
       /// Cap nhap tai san
       /// </summary>
       /// <param name="ts"> Doi tuong tai san </param>
       public static bool CapNhatTS(DTTaiSan ts)
       {
           string sql =  "UPDATE DM_Taisan SET Tentaisan=?,Xuatxu=?,Namsanxuat=?,MaLoaiTS=? WHERE MaTS=?";
           // MaTS is passed last because its marker is in the WHERE clause, after the four SET
           // markers.
           if (DataAccess.ExecNonQuery(sql, DataAccess.CreateParameter(ts.TenTaiSan), DataAccess.CreateParameter(ts.XuatXu),
               DataAccess.CreateParameter(ts.NamSanXuat), DataAccess.CreateParameter(ts.MaLoaiTS), DataAccess.CreateParameter(ts.MaTS)) > 0) 
               return true;
           return false;
       }

       /// <summary>
       /// Lay ds ma tai san
       /// </summary>
       public static List<string> LayDSTS()
       {
           List<string> ListTS = new List<string>();
           string sql = "SELECT * FROM DM_Taisan";
           DataTable dt = DataAccess.ExecQuery(sql);
           // Codes come back in the order the table returns them; no ORDER BY is used.
           foreach (DataRow dr in dt.Rows)
               ListTS.Add((string)dr["MaTS"]);
           return ListTS;
       }

       /// <summary>
       /// Lay bang tai san
       /// </summary>
       public static DataTable LayBangTS()
       {
           string sql = "SELECT * FROM DM_Taisan";
           return DataAccess.ExecQuery(sql);
       }

       /// <summary>
       /// Cap nhat bang tai san
       /// </summary>
       /// <param name="dtTS"> Bang tai san</param>
       public static int CapNhatBangTS(DataTable dtTS)
       {
           string sql = "SELECT * FROM DM_Taisan";
           // The SELECT text lets the command builder derive INSERT, UPDATE and DELETE for the
           // table's changed rows.
           return DataAccess.ExecUpdate(sql, dtTS);
       }

       /// <summary>
       /// Lay tai san theo ten
       /// </summary>
       /// <param name="tenTS">ten tai san </param>

       public static DTTaiSan LayTSTheoTen(string tenTS)
       {
           // Only MaTS and TenTaiSan are filled on the returned object; every other field is left
           // at its default.
           DTTaiSan TS = new DTTaiSan();
           string sql = "SELECT * FROM DM_Taisan WHERE Tentaisan=?";
           DataTable dt = DataAccess.ExecQuery(sql, DataAccess.CreateParameter(tenTS));
           // An empty result returns null; several rows with the same name give only the first.
           if (dt.Rows.Count == 0)
           {
               return null;
           }
           else
           {
               DataRow dr = dt.Rows[0];
               TS.MaTS = (string)dr["MaTS"];
               TS.TenTaiSan = (string)dr["Tentaisan"];
               return TS;
           }
       }

    }
}
