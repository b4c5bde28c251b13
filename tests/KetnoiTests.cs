/*
 * Exercises the department, asset type, supplier, employee, asset and warehouse data classes, and
 * DataAccess, against a database rebuilt before each test. Each entity test follows one path: add
 * two rows, update the first, read it back by code and by name, and list the codes. It then edits
 * a table through LuuBang and deletes the added row. Further tests run raw parameterized SQL, run
 * statements between manual open and close calls, and check failing writes and queries. Tests
 * cannot overlap, since each one deletes and rebuilds the same file.
 */
using System;
using System.Data;
using System.IO;
using Doituong_dulieu;
using Ketnoi_database;
using Quanlytaisan.Doituong_dulieu;
using Quanlytaisan.Ketnoi_database;
using Xunit;

// DataAccess dung chung mot ket noi tinh, nen cac test chay lan luot.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ketnoi_database.Tests
{
    /// <summary>
    /// Moi test chay tren mot QLTS.mdb moi tao tu QLTS.sql
    /// </summary>
    public class KetnoiTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so this runs before every fact, and each test
        /// starts from the empty tables that QLTS.sql creates.
        /// </summary>
        public KetnoiTests()
        {
            // File.Delete does not throw when the file is absent, so the first test also works in
            // a clean folder.
            File.Delete("QLTS.mdb");
            // Any piece that is only whitespace, such as the text after a final ';', is skipped
            // and never sent as SQL.
            foreach (string lenh in File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "QLTS.sql")).Split(';'))
                if (lenh.Trim() != "")
                    DataAccess.ExecNonQuery(lenh);
        }

        /// <summary>
        /// Sua dong dau, xoa dong thu hai, them mot dong roi luu bang
        /// </summary>
        private static void LuuBang(DataTable bang, Func<DataTable, int> luu, string cot, object giaTri, params object[] dongMoi)
        {
            // Changes one value in the first row, which must already exist. Here cot is a column
            // name of the table.
            bang.Rows[0][cot] = giaTri;
            // Marks the second row as deleted instead of removing it from the table, so the save
            // still sends a DELETE for it.
            bang.Rows[1].Delete();
            // The values go in the table's column order, one per column.
            bang.Rows.Add(dongMoi);
            // One update, one delete and one insert make 3 affected rows, which the save function
            // must report. For example, KP1 is renamed, KP2 is deleted and KP3 is added.
            Assert.Equal(3, luu(bang));
        }

        [Fact]
        public void KhoaPhong()
        {
            Assert.True(KNKhoaPhong.ThemKP(new DTKhoaPhong { MaKP = "KP1", TenKP = "Ke toan" }));
            Assert.True(KNKhoaPhong.ThemKP(new DTKhoaPhong { MaKP = "KP2", TenKP = "Hanh chinh" }));
            Assert.True(KNKhoaPhong.CapNhatKP(new DTKhoaPhong { MaKP = "KP1", TenKP = "Tai vu" }));
            DTKhoaPhong kp = KNKhoaPhong.LayKP("KP1");
            Assert.Equal(("KP1", "Tai vu"), (kp.MaKP, kp.TenKP));
            Assert.Equal("KP2", KNKhoaPhong.LayKPTheoTen("Hanh chinh").MaKP);
            // A name with no match gives null rather than throwing.
            Assert.Null(KNKhoaPhong.LayKPTheoTen("Khong co"));
            // Comes back as a list of codes, with KP1 before KP2.
            Assert.Equal(new[] { "KP1", "KP2" }, KNKhoaPhong.LayDSKP());

            // The table holds KP1 and then KP2, so KP1 is renamed, KP2 is deleted and KP3 is
            // added.
            LuuBang(KNKhoaPhong.LayBangKP(), KNKhoaPhong.CapNhatBangKP, "TenKP", "Ke hoach", "KP3", "Vat tu");
            Assert.Equal("Ke hoach", KNKhoaPhong.LayKP("KP1").TenKP);
            Assert.Equal("Vat tu", KNKhoaPhong.LayKP("KP3").TenKP);
            Assert.Null(KNKhoaPhong.LayKP("KP2"));
            // Deleting a code that no longer exists returns false, not an exception.
            Assert.False(KNKhoaPhong.XoaKP("KP2"));
            Assert.True(KNKhoaPhong.XoaKP("KP3"));
            Assert.Equal(new[] { "KP1" }, KNKhoaPhong.LayDSKP());
        }

        [Fact]
        public void LoaiTaiSan()
        {
            Assert.True(KNLoaiTaiSan.ThemLoaiTS(new DTLoaiTaiSan { MaLoaiTS = "L1", TenLoaiTaiSan = "May tinh" }));
            Assert.True(KNLoaiTaiSan.ThemLoaiTS(new DTLoaiTaiSan { MaLoaiTS = "L2", TenLoaiTaiSan = "Ban ghe" }));
            Assert.True(KNLoaiTaiSan.CapNhatLoaiTS(new DTLoaiTaiSan { MaLoaiTS = "L1", TenLoaiTaiSan = "May in" }));
            DTLoaiTaiSan loai = KNLoaiTaiSan.LayLoaiTS("L1");
            Assert.Equal(("L1", "May in"), (loai.MaLoaiTS, loai.TenLoaiTaiSan));
            Assert.Equal("L2", KNLoaiTaiSan.LayLoaiTSTheoTen("Ban ghe").MaLoaiTS);
            Assert.Equal(new[] { "L1", "L2" }, KNLoaiTaiSan.LayDSLoaiTS());

            // LuuBang takes a table column name, passed here as Tenloaitaisan rather than as the
            // property name.
            LuuBang(KNLoaiTaiSan.LayBangLoaiTS(), KNLoaiTaiSan.CapNhatBangLoaiTS, "Tenloaitaisan", "Xe", "L3", "Tu");
            Assert.Equal("Xe", KNLoaiTaiSan.LayLoaiTS("L1").TenLoaiTaiSan);
            Assert.Equal("Tu", KNLoaiTaiSan.LayLoaiTS("L3").TenLoaiTaiSan);
            Assert.True(KNLoaiTaiSan.XoaLoaiTS("L3"));
            Assert.Equal(new[] { "L1" }, KNLoaiTaiSan.LayDSLoaiTS());
        }

        [Fact]
        public void NhaCungCap()
        {
            Assert.True(KNNhaCungCap.ThemNCC(new DTNhaCungCap { Ma_NCC = "N1", Ten_NCC = "An Phat", DiaChi = "Ha Noi", Tel = "111", MST = "0100" }));
            // N2 is given no MST, so that field goes in as null.
            Assert.True(KNNhaCungCap.ThemNCC(new DTNhaCungCap { Ma_NCC = "N2", Ten_NCC = "Binh Minh", DiaChi = "Hue", Tel = "222" }));
            Assert.True(KNNhaCungCap.CapNhatNCC(new DTNhaCungCap { Ma_NCC = "N1", Ten_NCC = "An Khang", DiaChi = "Da Nang", Tel = "333", MST = "0111" }));
            DTNhaCungCap ncc = KNNhaCungCap.LayLoaiNCC("N1");
            Assert.Equal(("N1", "An Khang", "Da Nang", "333", "0111"), (ncc.Ma_NCC, ncc.Ten_NCC, ncc.DiaChi, ncc.Tel, ncc.MST));
            Assert.Equal("N2", KNNhaCungCap.LayNCCTheoTen("Binh Minh").Ma_NCC);
            Assert.Equal(new[] { "N1", "N2" }, KNNhaCungCap.LayDSNCC());

            // The new row's values run Ma_NCC, Ten_NCC, DiaChi, Tel, MST, as the later MST check
            // on N3 expects.
            LuuBang(KNNhaCungCap.LayBangNCC(), KNNhaCungCap.CapNhatBangNCC, "MST", "0101", "N3", "Cuong Thinh", "Hue", "444", "0303");
            Assert.Equal("0101", KNNhaCungCap.LayLoaiNCC("N1").MST);
            Assert.Equal("0303", KNNhaCungCap.LayLoaiNCC("N3").MST);
            Assert.True(KNNhaCungCap.XoaNCC("N3"));
            Assert.Equal(new[] { "N1" }, KNNhaCungCap.LayDSNCC());
        }

        [Fact]
        public void NhanVien()
        {
            // MaKP refers to KP1 although no department row exists in this test, and the insert is
            // still expected to succeed.
            Assert.True(KNNhanVien.ThemNV(new DTNhanVien { MaNV = "NV1", TenNhanVien = "Lan", Tel = "111", ChucVu = "Truong phong", MaKP = "KP1" }));
            Assert.True(KNNhanVien.ThemNV(new DTNhanVien { MaNV = "NV2", TenNhanVien = "Minh", Tel = "222", ChucVu = "Nhan vien", MaKP = "KP1" }));
            Assert.True(KNNhanVien.CapNhatNV(new DTNhanVien { MaNV = "NV1", TenNhanVien = "Lan Anh", Tel = "333", ChucVu = "Pho phong", MaKP = "KP2" }));
            DTNhanVien nv = KNNhanVien.LayNV("NV1");
            Assert.Equal(("NV1", "Lan Anh", "333", "Pho phong", "KP2"), (nv.MaNV, nv.TenNhanVien, nv.Tel, nv.ChucVu, nv.MaKP));
            Assert.Equal("NV2", KNNhanVien.LayNVTheoTen("Minh").MaNV);
            Assert.Equal(new[] { "NV1", "NV2" }, KNNhanVien.LayDSNV());

            LuuBang(KNNhanVien.LayBangNV(), KNNhanVien.CapNhatBangNV, "Chuc_vu", "Giam doc", "NV3", "Hoa", "444", "Ke toan", "KP1");
            Assert.Equal("Giam doc", KNNhanVien.LayNV("NV1").ChucVu);
            Assert.Equal("Hoa", KNNhanVien.LayNV("NV3").TenNhanVien);
            Assert.True(KNNhanVien.XoaNV("NV3"));
            Assert.Equal(new[] { "NV1" }, KNNhanVien.LayDSNV());
        }

        [Fact]
        public void TaiSan()
        {
            Assert.True(KNTaiSan.ThemTS(new DTTaiSan { MaTS = "TS1", TenTaiSan = "Laptop", XuatXu = "Nhat", NamSanXuat = "2020", MaLoaiTS = "L1" }));
            Assert.True(KNTaiSan.ThemTS(new DTTaiSan { MaTS = "TS2", TenTaiSan = "Ban", XuatXu = "Viet Nam", NamSanXuat = "2019", MaLoaiTS = "L2" }));
            // MaLoaiTS L3 has no asset type row, yet the update is still expected to return true.
            Assert.True(KNTaiSan.CapNhatTS(new DTTaiSan { MaTS = "TS1", TenTaiSan = "May chieu", XuatXu = "Han", NamSanXuat = "2021", MaLoaiTS = "L3" }));
            DTTaiSan ts = KNTaiSan.LayTS("TS1");
            Assert.Equal(("TS1", "May chieu", "Han", "2021", "L3"), (ts.MaTS, ts.TenTaiSan, ts.XuatXu, ts.NamSanXuat, ts.MaLoaiTS));
            Assert.Equal("TS2", KNTaiSan.LayTSTheoTen("Ban").MaTS);
            Assert.Equal(new[] { "TS1", "TS2" }, KNTaiSan.LayDSTS());

            LuuBang(KNTaiSan.LayBangTS(), KNTaiSan.CapNhatBangTS, "Xuatxu", "Duc", "TS3", "Ghe", "Viet Nam", "2022", "L2");
            Assert.Equal("Duc", KNTaiSan.LayTS("TS1").XuatXu);
            Assert.Equal("Ghe", KNTaiSan.LayTS("TS3").TenTaiSan);
            Assert.True(KNTaiSan.XoaTS("TS3"));
            Assert.Equal(new[] { "TS1" }, KNTaiSan.LayDSTS());
        }

        [Fact]
        public void Kho()
        {
            // Warehouse codes are int, so lookups, lists and the new table row all use numbers.
            Assert.True(KNKho.ThemKho(new DTKho { Makho = 1, TenKho = "Kho A" }));
            Assert.True(KNKho.ThemKho(new DTKho { Makho = 2, TenKho = "Kho B" }));
            Assert.True(KNKho.CapNhatKho(new DTKho { Makho = 1, TenKho = "Kho chinh" }));
            DTKho kho = KNKho.LayKho(1);
            Assert.Equal((1, "Kho chinh"), (kho.Makho, kho.TenKho));
            Assert.Equal(2, KNKho.LayKhoTheoTen("Kho B").Makho);
            Assert.Equal(new[] { 1, 2 }, KNKho.LayDSKho());

            LuuBang(KNKho.LayBangKho(), KNKho.CapNhatBangKho, "TenKho", "Kho phu", 3, "Kho C");
            Assert.Equal("Kho phu", KNKho.LayKho(1).TenKho);
            Assert.Equal("Kho C", KNKho.LayKho(3).TenKho);
            Assert.True(KNKho.XoaKho(3));
            Assert.Equal(new[] { 1 }, KNKho.LayDSKho());
        }

        [Fact]
        public void CauLenhSql()
        {
            Assert.Equal(1, DataAccess.ExecNonQuery("INSERT INTO Khoaphong(MaKP, TenKP) VALUES('KP1', 'Ke toan')"));
            // Each ? binds to the next parameter by position, and the second parameter is null.
            Assert.Equal(1, DataAccess.ExecNonQuery("INSERT INTO Khoaphong(MaKP, TenKP) VALUES(?,?)",
                DataAccess.CreateParameter("KP2"), DataAccess.CreateParameter(null)));
            DataTable dt = DataAccess.ExecQuery("SELECT TenKP FROM Khoaphong WHERE MaKP=?", DataAccess.CreateParameter("KP2"));
            // The null name is expected to read back as an empty string, not as DBNull.
            Assert.Equal("", dt.Rows[0]["TenKP"]);
            Assert.Equal(2, DataAccess.ExecQuery("SELECT * FROM Khoaphong").Rows.Count);
        }

        [Fact]
        public void KetNoiThuCong()
        {
            // The ManualConnect calls run only between Openconnection and Closeconnection.
            DataAccess.Openconnection();
            Assert.Equal(1, DataAccess.ExecNonQueryManualConnect("INSERT INTO DM_Kho(MaKho, TenKho) VALUES(1, 'Kho A')"));
            Assert.Equal(1, DataAccess.ExecNonQueryManualConnect("INSERT INTO DM_Kho(MaKho, TenKho) VALUES(2, 'Kho B')"));
            Assert.Equal(2, DataAccess.ExecQueryManualConnect("SELECT * FROM DM_Kho").Rows.Count);
            DataAccess.Closeconnection();
            // After closing, KNKho reads both rows, so the manual inserts were kept.
            Assert.Equal(new[] { 1, 2 }, KNKho.LayDSKho());
        }

        [Fact]
        public void LoiKhongGiuKetNoi()
        {
            Assert.True(KNKhoaPhong.ThemKP(new DTKhoaPhong { MaKP = "KP1", TenKP = "Ke toan" }));
            // Adding a code that is already stored is expected to throw.
            Assert.ThrowsAny<Exception>(() => KNKhoaPhong.ThemKP(new DTKhoaPhong { MaKP = "KP1", TenKP = "Tai vu" }));
            // A query on a table that does not exist throws too.
            Assert.ThrowsAny<Exception>(() => DataAccess.ExecQuery("SELECT * FROM Khong_co"));
            DataTable bang = KNKhoaPhong.LayBangKP();
            // The added row repeats KP1, so saving the table throws.
            bang.Rows.Add("KP1", "Tai vu");
            Assert.ThrowsAny<Exception>(() => KNKhoaPhong.CapNhatBangKP(bang));
            // After the three failures, later calls still work and only the first KP1 row is
            // stored.
            Assert.Equal(new[] { "KP1" }, KNKhoaPhong.LayDSKP());
        }
    }
}
