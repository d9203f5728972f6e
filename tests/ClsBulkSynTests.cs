/*
 * Checks ClsBulkSyn against Ciq_Out_Apl_Bulk_Goods rows that each test rebuilds. GetBulks removes
 * some rows and lists the type 0 goods, getBulk gives each type 0 pair of bulk number and
 * enterprise once, and BulkTypeUpDate reports whether it changed any row.
 */
using System.Collections;
using Xunit;

namespace module40.Tests
{
	public class ClsBulkSynTests
	{
		/// <summary>
		/// Every row gets quantity "10", place "156" and a NULL model, which GetBulks hands back as
		/// "" (see the GOODS_MODEL check).
		/// </summary>
		static void Goods(string bulkNo, string enterpriseCode, string bulkType, string serial, string hsCode, string cnName)
		{
			Db.Run("INSERT INTO Ciq_Out_Apl_Bulk_Goods (BulkNo,EnterpriseCode,BulkType,Serial,HsCode,CnName,Quantity_Sta,ManuPlaceCode,Model)"
				+ " VALUES (?,?,?,?,?,?,'10','156',NULL)", bulkNo, enterpriseCode, bulkType, serial, hsCode, cnName);
		}

		/// <summary>
		/// xUnit builds a new instance for each test, so every test starts from these four rows:
		/// two goods of B1 and one of B2, all type 0, and B3 of type 1.
		/// </summary>
		public ClsBulkSynTests()
		{
			Db.Run("DELETE FROM Ciq_Out_Apl_Bulk_Goods");
			Goods("B1", "E1", "0", "1:1", "1001", "小麦");
			Goods("B1", "E1", "0", "1:2", "1002", "大米");
			Goods("B2", "E2", "0", "2:1", "1003", "玉米");
			Goods("B3", "E3", "1", "3:1", "1004", "大豆");
		}

		[Fact]
		public void GetBulksPurgesOldRowsAndListsEachGoodsRow()
		{
			// Two rows with serial "old": GetBulks deletes the type 0 one, and the type 1 one
			// stays.
			Goods("B4", "E4", "0", "old", "1005", "旧");
			Goods("B5", "E5", "1", "old", "1006", "别类");
			NT_BULK[] bulks = null;
			Assert.Equal("提示信息", Ui.MessageBoxOf(() => bulks = new ClsBulkSyn().GetBulks()));

			Assert.Equal(new[] { "B2", "B1", "B1" }, System.Array.ConvertAll(bulks, b => b.BULK_BASE.BULK_NO));
			Assert.Equal("E2", bulks[0].BULK_BASE.EnterpriseCode);
			Assert.Equal("玉米", bulks[0].BULK_GOODS_DESC[0].GOODS_CN);
			Assert.Equal("10", bulks[0].BULK_GOODS_DESC[0].QUANTITY);
			Assert.Equal("", bulks[0].BULK_GOODS_DESC[0].GOODS_MODEL);
			Assert.Equal("0", Db.Scalar("SELECT count(*) AS v FROM Ciq_Out_Apl_Bulk_Goods WHERE BulkNo='B4'"));
			Assert.Equal("1", Db.Scalar("SELECT count(*) AS v FROM Ciq_Out_Apl_Bulk_Goods WHERE BulkNo='B5'"));

			// The repeated call shows no message box and still lists the same three rows.
			Assert.Null(Ui.MessageBoxOf(() => bulks = new ClsBulkSyn().GetBulks()));
			Assert.Equal(3, bulks.Length);
		}

		[Fact]
		public void GetBulkGivesEachBulkOfTypeZeroOnce()
		{
			Goods("B1", "E0", "0", "1:3", "1007", "高粱");
			ArrayList list = new ClsBulkSyn().getBulk();
			string[] pairs = new string[list.Count];
			for (int i = 0; i < list.Count; i++)
				pairs[i] = ((BULK_MAINBASE)list[i]).BULK_NO + "/" + ((BULK_MAINBASE)list[i]).EnterpriseCode;
			Assert.Equal(new[] { "B1/E1", "B1/E0", "B2/E2" }, pairs);
		}

		[Fact]
		public void BulkTypeUpDateChangesTheRowsOfThatBulkOnly()
		{
			ClsBulkSyn syn = new ClsBulkSyn();
			Assert.True(syn.BulkTypeUpDate("B1", "E1", 2));
			Assert.Equal("2", Db.Scalar("SELECT group_concat(DISTINCT BulkType) AS v FROM Ciq_Out_Apl_Bulk_Goods WHERE BulkNo='B1'"));
			Assert.Equal("0", Db.Scalar("SELECT BulkType AS v FROM Ciq_Out_Apl_Bulk_Goods WHERE BulkNo='B2'"));
			Assert.False(syn.BulkTypeUpDate("B1", "E2", 2));
			// A quote in the bulk number gives false, not an exception.
			Assert.False(syn.BulkTypeUpDate("B1'", "E1", 2));
		}
	}
}
