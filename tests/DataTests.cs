/*
 * Checks the data layer against a MariaDB database built fresh for each test, and the library
 * helpers with no database at all. DataDbTests walks the document-number series, then serial
 * issuing and reading back, then repeated first-time set-up. DataLibTests covers the settings
 * cipher round trip, list search and top-N selection, the amount in words, byte-to-int reading and
 * picture fitting. The date 2025-03-04 is fixed, so every expected key and serial can be written
 * out in full.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using Lib;
using ralroLin;
using Xunit;

/// <summary>
/// The data layer's rules the document screens rest on: the shared document numbers, the serial
/// numbers, the first sign-up rows; in a database of the tests' own (test_data_zzdb).
/// </summary>
public class DataDbTests : IDisposable
{
    const string db = "test_data_zzdb";
    readonly DateTime day = new DateTime(2025, 3, 4);

    /// <summary>
    /// xUnit builds a new instance per test, so each test opens a freshly created database and
    /// drops it afterwards.
    /// </summary>
    public DataDbTests() { TestDb.Open(db); }
    public void Dispose() { TestDb.Drop(db); }

    [Fact]
    public void Sheet_numbers_preview_then_server_key_and_no_key_twice()
    {
        zzDB.Load_Estimate();
        Assert.Equal("2025/03/04-1", zzDB.Make_Sheet_Pkey_Local(day));
        string first = zzDB.Make_Sheet_Pkey_Server(day);
        Assert.Equal("2025/03/04-1", first);
        Assert.Equal(first, zzDB.Update_Sheet_Pkey(first));

        // another workstation saves 2025/03/04-2: this screen's preview does not know it, the save does
        zMARIADB.cmd("INSERT INTO t_sheet_pkey VALUES ('2025/03/04-2','2025/03/04',2);");
        // The local preview knows only the keys this screen loaded and saved, so after -1 it
        // offers -2, which is already taken; the server read sees -2 in the table and gives -3.
        Assert.Equal("2025/03/04-2", zzDB.Make_Sheet_Pkey_Local(day));
        Assert.Equal("2025/03/04-3", zzDB.Make_Sheet_Pkey_Server(day));

        // a key already taken (two saves at once) or not a key stops the save
        Assert.Equal("", zzDB.Update_Sheet_Pkey("2025/03/04-2"));
        // A key with no "-n" suffix is rejected the same way as a duplicate: the empty string
        // means the save must not go ahead.
        Assert.Equal("", zzDB.Update_Sheet_Pkey("2025/03/04"));
        // one series for every document type and day
        Assert.Equal("2025/03/05-1", zzDB.Make_Sheet_Pkey_Server(day.AddDays(1)));
    }

    [Fact]
    public void Serials_take_the_company_code_and_continue_from_the_largest()
    {
        zzDB.Init_DB();
        // The company code in z_config v1 becomes the serial prefix: AB, then the date as yyMMdd,
        // then a four-digit count.
        zMARIADB.cmd("UPDATE z_config SET v1='AB' WHERE pkey='0';");

        DataTable made = zzDB.Insert_Serial("001", "저항", "1k", "칩", "R사", "", "made", "2025/03/04-1", day, day.AddDays(1), 2);
        Assert.Equal(new[] { "AB250304-0001", "AB250304-0002" }, made.Rows.Cast<DataRow>().Select(r => r["serial"].ToString()));

        zzDB.Load_Serial();
        Assert.Equal(made.Columns.Count, zzData.dt_serial_list.Columns.Count);
        DataRow r0 = zzData.t_serial.Select("serial='AB250304-0001'")[0];
        // input_date comes from the second date argument (day plus one), stored as yyyy-MM-dd.
        Assert.Equal("2025-03-05", r0["input_date"]);
        Assert.Equal("", r0["output_date"]);
        Assert.Equal("칩", r0["part_name"]);
        // the next number follows the largest issued, not the count left after a delete
        zMARIADB.cmd("DELETE FROM t_serial WHERE serial='AB250304-0001';");

        // With 0001 deleted, the largest issued is 0002, so three serials on 03-10 run 0003 to
        // 0005; the count continues across days.
        Assert.Equal("AB250310-0003 ~ AB250310-0005", zzDB.Made_Serial_Preview(day.AddDays(6), 3));
        Assert.Equal("", zzDB.Made_Serial_Preview(day, 0));
        Assert.Equal(8, zzDB.Made_Serial(day, 2).Length);
    }

    [Fact]
    public void First_sign_up_rows_are_made_once()
    {
        zzDB.Init_DB();
        // Running it a second time must leave exactly one staff row and one config row, as the
        // Single checks below prove.
        zzDB.Init_DB();

        zzDB.Load_My_Company();
        Assert.Equal("", zzGlobal.dr_my_company["join_ok"]);
        zMARIADB.cmd_read("SELECT * FROM t_staff WHERE NAME='관리자' AND PASSWORD='';");
        Assert.Single(zMARIADB.dr);
        Assert.Equal("True", zMARIADB.dr[0]["allow_login"]);
        zMARIADB.cmd_read("SELECT v1 FROM z_config WHERE pkey='0';");
        Assert.Single(zMARIADB.dr);
    }
}

/// <summary>The library members the settings file, the login's server list, the pickers, the printed amount
/// in words and the pictures use.</summary>
public class DataLibTests
{
    [Fact]
    public void Settings_values_read_back_and_damaged_ones_fall_back()
    {
        string enc = zAES_DES.encryption("ertech_erp");
        Assert.NotEqual("ertech_erp", enc);
        Assert.Equal("ertech_erp", zAES_DES.decryption(enc));
        Assert.Equal("<LOCAL_DB_PASSWORD>", zAES_DES.decryption(zAES_DES.encryption("<LOCAL_DB_PASSWORD>")));
        // Input that is not base64 gives null rather than an exception, so callers can fall back
        // to a default.
        Assert.Null(zAES_DES.decryption("not base64!"));
    }

    [Fact]
    public void Text_search_lists_all_or_the_matches()
    {
        DataTable dt = new DataTable();
        dt.Columns.Add("name");
        foreach (string n in new[] { "C1) 한국전자", "C2) ABC상사", "C3) 서울기계" }) dt.Rows.Add(n);

        Assert.Equal(3, zTEXTSEARCH.find_list(dt, "name", "").Count);
        Assert.Equal(new[] { "C2) ABC상사" }, zTEXTSEARCH.find_list(dt, "name", "abc"));
        // "ㅅㅇ" matches 서울 by the initial consonants of its syllables; "abc" matches ABC regardless
        // of case.
        Assert.Equal(new[] { "C3) 서울기계" }, zTEXTSEARCH.find_list(dt, "name", "ㅅㅇ"));
        Assert.Empty(zTEXTSEARCH.find_list(dt, "name", "없음"));
    }

    [Fact]
    public void Select_top_keeps_the_first_rows_after_the_filter()
    {
        DataTable dt = new DataTable();
        dt.Columns.Add("name");
        foreach (string n in new[] { "a", "local", "b", "c", "d", "e" }) dt.Rows.Add(n);

        Assert.Equal(new[] { "a", "local", "b", "c" }, zDATATABLE.select(dt, "", 4).Rows.Cast<DataRow>().Select(r => r["name"].ToString()));
        // The filter runs first, then the limit: a, local are removed, and the first two of b, c,
        // d, e remain.
        Assert.Equal(new[] { "b", "c" }, zDATATABLE.select(dt, "name<>'a' and name<>'local'", 2).Rows.Cast<DataRow>().Select(r => r["name"].ToString()));
    }

    [Fact]
    public void Amount_in_words_keeps_the_group_unit_before_a_lower_digit()
    {
        // 201000 is 20 in the 만 group plus 1000, so 만 must be written before 천 is added.
        Assert.Equal("이십만천", zX_TO_X.long_to_hangle(201000));
    }

    [Fact]
    public void Four_bytes_read_back_as_the_exact_int()
    {
        // Big-endian: 0x01000001 = 16777216 + 1, a value a float cannot hold exactly.
        Assert.Equal(16777217d, zX_TO_X.byte_to_int32(new byte[] { 0x01, 0x00, 0x00, 0x01 }));
    }

    [Fact]
    public void Pictures_fitted_into_a_box_stay_inside_it()
    {
        foreach (var c in new[] { new { from = new Size(1000, 100), box = new Size(500, 20) }, new { from = new Size(100, 10), box = new Size(200, 100) } })
        {
            // The first case shrinks a wide picture and the second enlarges one, each passed
            // through bytes and back to a bitmap.
            Size fitted = zIMAGE.byte_to_bitmap(zIMAGE.resize_byte(new Bitmap(c.from.Width, c.from.Height), c.box, true, true, true)).Size;
            Assert.True(fitted.Width <= c.box.Width && fitted.Height <= c.box.Height, fitted.ToString());
            Assert.True(fitted.Width == c.box.Width || fitted.Height == c.box.Height, fitted.ToString());
        }
    }
}
