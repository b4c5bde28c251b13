/*
 * Builds the QLTS.mdb database from the statements in QLTS.sql when the file is missing. It then
 * seeds one department, one asset type, one asset and one warehouse, and adds each only when a
 * lookup by its code returns null. Finally it renames the department and prints the department
 * codes, the warehouse codes, the asset's fields and each department row from the table view.
 */
using System;
using System.Data;
using System.IO;
using Doituong_dulieu;
using Ketnoi_database;
using Quanlytaisan.Doituong_dulieu;
using Quanlytaisan.Ketnoi_database;

namespace Vidu
{
    /// <summary>
    /// Vi du: tao QLTS.mdb neu chua co, them, sua va doc lai vai danh muc
    /// </summary>
    class Program
    {
        static void Main()
        {
            // QLTS.mdb nam o thu muc dang chay, QLTS.sql nam canh thu vien.
            if (!File.Exists("QLTS.mdb"))
                foreach (string lenh in File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "QLTS.sql")).Split(';'))
                    if (lenh.Trim() != "")
                        DataAccess.ExecNonQuery(lenh);

            if (KNKhoaPhong.LayKP("KP01") == null)
                KNKhoaPhong.ThemKP(new DTKhoaPhong { MaKP = "KP01", TenKP = "Phong ke toan" });
            if (KNLoaiTaiSan.LayLoaiTS("LTS01") == null)
                KNLoaiTaiSan.ThemLoaiTS(new DTLoaiTaiSan { MaLoaiTS = "LTS01", TenLoaiTaiSan = "May tinh" });
            if (KNTaiSan.LayTS("TS01") == null)
                KNTaiSan.ThemTS(new DTTaiSan { MaTS = "TS01", TenTaiSan = "May tinh de ban", XuatXu = "Viet Nam", NamSanXuat = "2020", MaLoaiTS = "LTS01" });
            if (KNKho.LayKho(1) == null)
                KNKho.ThemKho(new DTKho { Makho = 1, TenKho = "Kho chinh" });
            // Runs on every start, so KP01 ends up named Phong tai vu even when an earlier run
            // already created it.
            KNKhoaPhong.CapNhatKP(new DTKhoaPhong { MaKP = "KP01", TenKP = "Phong tai vu" });

            Console.WriteLine("Khoa phong: " + string.Join(", ", KNKhoaPhong.LayDSKP()));
            Console.WriteLine("Kho: " + string.Join(", ", KNKho.LayDSKho()));
            // This is not null here, because TS01 was added above whenever the lookup found
            // nothing.
            DTTaiSan ts = KNTaiSan.LayTS("TS01");
            Console.WriteLine("Tai san: " + ts.MaTS + ", " + ts.TenTaiSan + ", " + ts.XuatXu + ", " + ts.NamSanXuat + ", " + ts.MaLoaiTS);
            foreach (DataRow dr in KNKhoaPhong.LayBangKP().Rows)
                Console.WriteLine(dr["MaKP"] + ": " + dr["TenKP"]);
        }
    }
}
