/*
 * Opens the shared database connection, then runs the one module40 dialog or bulk call that the
 * first argument names and prints each value a caller reads back, one per line. An unknown or
 * missing first argument prints the usage text.
 */
using System;
using module40;

// The caller's part of module40's dialogs: open the database, show one dialog, print what a
// caller reads back.
class Program
{
	/// <summary>
	/// A missing argument reads as "", so "addpack 4M" still builds the dialog, with "" for the
	/// count and every size.
	/// </summary>
	static string Arg(string[] args, int i)
	{
		return args.Length > i ? args[i] : "";
	}

	[STAThread]
	static void Main(string[] args)
	{
		// openConn reads "ConnectionString" from appSettings and throws AdoException when the
		// driver can't open it, before any dialog appears.
		module0.ClsDataBaseCheck.openConn();
		switch (Arg(args, 0))
		{
			case "sanitation":
				FrmSanitation sanitation = new FrmSanitation(Arg(args, 1));
				sanitation.ShowDialog();
				Console.WriteLine(sanitation.iDialogResult);
				Console.WriteLine(sanitation.strSanitation);
				Console.WriteLine(sanitation.strSanitationValue);
				break;
			case "addpack":
				DlgAddPack addPack = new DlgAddPack(Arg(args, 1), Arg(args, 2), Arg(args, 3), Arg(args, 4), Arg(args, 5), Arg(args, 6), Arg(args, 7));
				addPack.ShowDialog();
				Console.WriteLine(addPack.nResult);
				foreach (string s in new string[] { addPack.strAddPack, addPack.strPackNum, addPack.strMaterType, addPack.strFactory, addPack.strLong, addPack.strWide, addPack.strHeight })
					Console.WriteLine(s);
				break;
			case "stdcode":
				new DlgStdCode().ShowDialog();
				break;
			case "outquery":
				DlgOutQuery outQuery = new DlgOutQuery(Arg(args, 1) == "multi");
				outQuery.ShowDialog();
				Console.WriteLine(outQuery.strInvNo);
				Console.WriteLine(outQuery.strSendFlag);
				break;
			case "bulks":
				ClsBulkSyn bulks = new ClsBulkSyn();
				// GetBulks gives one NT_BULK per goods row, with that row at BULK_GOODS_DESC[0],
				// so a bulk with two goods prints twice.
				foreach (NT_BULK nb in bulks.GetBulks())
					Console.WriteLine(string.Join("\t", nb.BULK_BASE.BULK_NO, nb.BULK_BASE.EnterpriseCode, nb.BULK_GOODS_DESC[0].HS_CODE,
						nb.BULK_GOODS_DESC[0].GOODS_CN, nb.BULK_GOODS_DESC[0].QUANTITY, nb.BULK_GOODS_DESC[0].ORI_AREA_CODE, nb.BULK_GOODS_DESC[0].GOODS_MODEL));
				foreach (BULK_MAINBASE bm in bulks.getBulk())
					Console.WriteLine(bm.BULK_NO + "\t" + bm.EnterpriseCode);
				break;
			case "bulktype":
				Console.WriteLine(new ClsBulkSyn().BulkTypeUpDate(Arg(args, 1), Arg(args, 2), Convert.ToInt32(Arg(args, 3))));
				break;
			default:
				Console.WriteLine("usage: Example sanitation [code] | addpack [type count material factory long wide high]"
					+ " | stdcode | outquery [multi] | bulks | bulktype BULKNO ENTERPRISECODE TYPE");
				break;
		}
	}
}
