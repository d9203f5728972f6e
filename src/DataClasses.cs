/*
 * Reads and writes bulk goods rows in the Ciq_Out_Apl_Bulk_Goods table, fills WinForms combo boxes
 * from code tables, and holds plain record types. ClsBulkSyn opens the shared connection in its
 * constructor and keeps one command and one recordset that all of its methods reuse. Each method
 * builds SQL text with values passed through GlobalFunc.getSqlString, runs it, writes any ADO
 * error to the console and returns an empty or false result. GetBulks and getBulk read only
 * BulkType '0' rows, so BulkTypeUpDate and Update move rows into or out of what those reads
 * return. BulkInsert writes through Find, Delete and Insert, while ClsCode lists "code：name"
 * entries through parameterized queries.
 */
using System;
using System.Collections;
using com.ms.wfc.data;
using module0;

namespace module40
{
    /// <summary>
    /// Plain record: the constructor sets every string to "" and Serial to 0, so a new instance has
    /// no null field; the count and the three dimensions are kept as text and never parsed here.
    /// </summary>
    public class ClsAddPack
    {
		public String Single_no;
		public int Serial;
		public String AddPack_Code;
		public String AddPack_Name;
		public String AddPack_Num;
		public String AddMater_Kind;
		public String AddFactory;
		public String AddPack_Long;
		public String AddPack_Wide;
		public String AddPack_Height;

		public ClsAddPack()
		{
			Single_no = "";
			Serial = 0;
			AddPack_Code = "";
			AddPack_Name = "";
			AddPack_Num = "";
			AddMater_Kind = "";
			AddFactory = "";
			AddPack_Long = "";
			AddPack_Wide = "";
			AddPack_Height = "";
		}		
	}
    
    /// <summary>
    /// Data access for bulk goods rows; every public read filters on BulkType '0'.
    /// </summary>
    public class ClsBulkSyn
    {
        /// <summary>
        /// Both fields are shared by every method: each call sets new command text and reassigns
        /// rtst, so calls on one instance must not overlap, and Find closes rtst before BulkUpDate
        /// or BulkInsert reuse stmt.
        /// </summary>
        private Command stmt = null;
		private Recordset rtst = null;
				
		/// <summary>
		/// The connection is opened before the command is bound to it, and the command stays bound
		/// to that connection for the life of the object.
		/// </summary>
		public ClsBulkSyn()
		{
			stmt = new Command();
			ClsDataBaseCheck.openConn();
			stmt.setActiveConnection(ClsDataBaseCheck.getConn());
		}

		/// <summary>
		/// Returns one NT_BULK per table row, sorted by BulkNo descending, each with exactly one
		/// goods record, so a BulkNo with three rows gives three entries; REG_NO and BULK_TYPE of
		/// the base, and the goods fields not selected, stay null.
		/// </summary>
		public virtual NT_BULK[] GetBulks()
		{
            String str = "Select * from Ciq_Out_Apl_Bulk_Goods where serial not  like '%:%' and bulktype='0'";
            
            stmt.setCommandText(str);
            try 
            {
                rtst = stmt.execute();
            } 
            catch (AdoException e)
            {
                Console.WriteLine(e.ToString());
                return new NT_BULK[0];
            }
            // Any row of BulkType '0' whose Serial has no ':' triggers a notice to the user and
            // then a delete of all such rows, before the list is read. Rows whose Serial contains
            // ':' are kept. The check and the delete use the same WHERE clause, so only the rows
            // that were found are removed. An ADO error in any query here returns an empty array.
            if (!rtst.getEOF())
            {
                rtst.close();
                System.Windows.Forms.MessageBox.Show("    电子监管局端系统已升级，要求iDecl使用监管系统下发的新的集成数据，\r\n老的数据iDecl系统将自动删除，请先进行电子监管系统的升级，并重新下发被删除的数据！", 
                "提示信息", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                str = "delete from Ciq_Out_Apl_Bulk_Goods where serial not like '%:%' and bulktype='0'";
                stmt.setCommandText(str);
                
                try 
                {
                    rtst = stmt.execute();
                } 
                catch (AdoException e)
                {
                    Console.WriteLine(e.ToString());
                    return new NT_BULK[0];
                }
            }
            else
                rtst.close();
			
            NT_BULK nb;
            // Quantity_Sta feeds QUANTITY, so a value that Insert wrote from STD_QUANTITY comes
            // back here as QUANTITY; ManuPlaceCode round-trips into ORI_AREA_CODE in the same way.
            str = 
                "SELECT BulkNo,HsCode,CnName,Quantity_Sta,ManuPlaceCode,EnterpriseCode,Model "
                + " FROM Ciq_Out_Apl_Bulk_Goods where BulkType = '0' ORDER BY BulkNo DESC";

            stmt.setCommandText(str);
            try 
            {
                rtst = stmt.execute();
            } 
            catch (AdoException e)
            {
                Console.WriteLine(e.ToString());
                return new NT_BULK[0];
            }
			
            // The row count is not known until EOF, so rows are first gathered in an ArrayList and
            // then copied into a typed array.
            ArrayList vArray = new ArrayList();
			
            while (!rtst.getEOF()) 
            {
				
                nb = new NT_BULK();
                nb.BULK_BASE = new BULK_BASE();
                nb.BULK_GOODS_DESC = new BULK_GOODS_RECORD[1];
                nb.BULK_BASE.BULK_NO = DlgOutQuery.getCorrectValue(rtst.getField("BULKNO").getString());
                nb.BULK_BASE.EnterpriseCode = DlgOutQuery.getCorrectValue(rtst.getField("EnterpriseCode").getString());
                nb.BULK_GOODS_DESC[0] = new BULK_GOODS_RECORD();
                nb.BULK_GOODS_DESC[0].HS_CODE= DlgOutQuery.getCorrectValue(rtst.getField("HsCode").getString());
                nb.BULK_GOODS_DESC[0].GOODS_CN= DlgOutQuery.getCorrectValue(rtst.getField("CnName").getString());
                nb.BULK_GOODS_DESC[0].QUANTITY= DlgOutQuery.getCorrectValue(rtst.getField("Quantity_Sta").getString());
                nb.BULK_GOODS_DESC[0].ORI_AREA_CODE= DlgOutQuery.getCorrectValue(rtst.getField("ManuPlaceCode").getString());
                nb.BULK_GOODS_DESC[0].GOODS_MODEL= DlgOutQuery.getCorrectValue(rtst.getField("Model").getString());
                vArray.Add(nb);
                rtst.moveNext();
            }
            rtst.close();
			
            // An empty table gives a zero-length array, the same result as an ADO error, so
            // callers cannot tell the two apart.
            NT_BULK[] vBulk = new NT_BULK[vArray.Count];
            for(int i = 0; i<vArray.Count;i++)
                vBulk[i] =(NT_BULK)vArray[i];
			
            return vBulk;
			
			
		}

		/// <summary>
		/// GROUP BY returns each distinct (BulkNo, EnterpriseCode) pair once; DESC applies only to
		/// EnterpriseCode, so the pairs (B2,E1), (B1,E1), (B1,E2) come back as (B1,E2), (B1,E1),
		/// (B2,E1). An ADO error returns an empty list.
		/// </summary>
		public virtual ArrayList getBulk()
		{
            String str;
            str = "SELECT  BulkNo,EnterpriseCode FROM Ciq_Out_Apl_Bulk_Goods where BulkType = '0' "
                + "GROUP BY BulkNo,EnterpriseCode ORDER BY BulkNo,EnterpriseCode DESC";
            stmt.setCommandText(str);
            try 
            {
                rtst = stmt.execute();
            } 
            catch (AdoException e)
            {
                Console.WriteLine(e.ToString());
                return new ArrayList();
            }
			
            ArrayList vArray = new ArrayList();
			
            while (!rtst.getEOF()) 
            {
                BULK_MAINBASE nb = new BULK_MAINBASE();
				
                nb.BULK_NO = DlgOutQuery.getCorrectValue(rtst.getField("BulkNo").getString());
                nb.EnterpriseCode = DlgOutQuery.getCorrectValue(rtst.getField("EnterpriseCode").getString());
                vArray.Add(nb);
                rtst.moveNext();
            }
            rtst.close();
			
            return vArray;
			
		}

		/// <summary>
		/// nType is written as decimal text, so 1 becomes '1'. Every row of that BulkNo and
		/// EnterpriseCode changes whatever its RegNo, and true means at least one row changed. Any
		/// value other than 0 drops those rows from GetBulks and getBulk.
		/// </summary>
		public virtual bool BulkTypeUpDate(String strBulkNo,String strEnterpriseCode, int nType)
		{
            String str ="UPDATE Ciq_Out_Apl_Bulk_Goods SET BulkType='" + GlobalFunc.getSqlString(Convert.ToString(nType))
                +"' WHERE BulkNo ='" + GlobalFunc.getSqlString(strBulkNo)
                +"' and EnterpriseCode='" + GlobalFunc.getSqlString(strEnterpriseCode) +"'";
            stmt.setCommandText(str);
            int rel = 0;
            try 
            {
                rel = stmt.executeUpdate();
            } 
            catch (AdoException e)
            {
                Console.WriteLine(e.ToString());
                return false;
            }
			
            if(rel > 0)
                return true;
            else
                return false;
			
		}

		/// <summary>
		/// Update is called only when Find sees a (BulkNo, RegNo) match, and Update's result is
		/// returned. Update changes the rows of that BulkNo and RegNo alone.
		/// </summary>
		private bool BulkUpDate(BULK_STATE_UPDATE bsu)
		{
            bool rel = false;
            // Find also returns false when its query fails, so here an ADO error and a missing row
            // both give false without an update.
            if(rel = Find(bsu.BULK_STATE.BULK_NO, bsu.BULK_STATE.REG_NO))
                rel = Update(bsu);
            return rel;
        }

        /// <summary>
        /// Replaces the stored rows of a BulkNo and RegNo: existing rows are deleted first, then
        /// every goods record is inserted. If Delete removes no rows, false is returned and nothing
        /// is inserted; if Find fails with an ADO error, the insert branch runs.
        /// </summary>
        private bool BulkInsert(NT_BULK nb)
        {
            bool rel = false;
            if(rel = Find(nb.BULK_BASE.BULK_NO, nb.BULK_BASE.REG_NO))
            {
                rel = Delete(nb);
                if(rel)rel = Insert(nb);
            }
            else rel = Insert(nb);
            return rel;
        }

        /// <summary>
        /// True when at least one row matches; rtst is closed on both paths so the shared command
        /// can run the next statement.
        /// </summary>
        private bool Find(String pBULK_NO, String pREG_NO) 
        {
            String str = "SELECT * FROM Ciq_Out_Apl_Bulk_Goods WHERE BulkNo = '" + GlobalFunc.getSqlString(pBULK_NO)
                + "' AND " + "RegNo = '" + GlobalFunc.getSqlString(pREG_NO) + "'";
            stmt.setCommandText(str);
            try 
            {
                rtst = stmt.execute();
            } 
            catch (AdoException e)
            {
                Console.WriteLine(e.ToString());
                return false;
            }
            if (rtst.getEOF()) 
            {
                rtst.close();
                return false;
            } 
            else 
            {
                rtst.close();
                return true;
            }
        }

        /// <summary>
        /// Removes all rows of the pair and returns true only if at least one row was removed;
        /// Delete is only called after Find has seen a match.
        /// </summary>
        private bool Delete(NT_BULK nb)
        {
            String str = "DELETE FROM Ciq_Out_Apl_Bulk_Goods WHERE BulkNo = '" + GlobalFunc.getSqlString(nb.BULK_BASE.BULK_NO)
                + "' AND " + "RegNo = '" + GlobalFunc.getSqlString(nb.BULK_BASE.REG_NO) + "'";			
            stmt.setCommandText(str);
            int rel = 0;
            try 
            {
                rel = stmt.executeUpdate();
            } 
            catch (AdoException e)
            {
                Console.WriteLine(e.ToString());
                return false;
            }
            if(rel > 0) return true;
            else return false;
        }

        /// <summary>
        /// This rejects a null bulk, a null base, or an empty goods array without touching the
        /// table. Otherwise it writes one row per goods record, using the same BulkNo, RegNo,
        /// BulkType and EnterpriseCode for every row.
        /// </summary>
        private bool Insert(NT_BULK nb)
        {
            int i = 0;
            if (nb == null || nb.BULK_BASE == null ||nb.BULK_GOODS_DESC == null 
                || nb.BULK_GOODS_DESC.Length <1) 
            {
                return false;
            } 
            else 
            {				
				
                // Each goods record runs its own INSERT with no transaction in this code, so if
                // the third record fails, rows already written for the first two stay in the table
                // and false is returned.
                for (i = 0; i < nb.BULK_GOODS_DESC.Length; i++) 
                {
                    // Columns and values pair up by position, and "" fills the columns with no
                    // source field. STD_UNIT goes to QuantityUnitCode_Sta, PACK_KIND to
                    // PackUnitCode, MONEY_UNIT to MoneyUnit while MoneyUnitCode gets "", and
                    // PROD_REG_NO to ManuCode. The record's own BULK_NO, REG_NO, WASTE_FLAG,
                    // LIMIT, PACK_ADD and CIQ_CODE are not written. Any added or removed column
                    // needs its value at the same position.
                    String str = "INSERT INTO Ciq_Out_Apl_Bulk_Goods (BulkNo,RegNo,BulkType,Serial,HsCode,Model,CiqType,CnName,CnName_Sta"
                        +",EnName,EnName_Sta,Quantity,QuantityUnitCode,QuantityUnit,Quantity_Sta,QuantityUnitCode_Sta,QuantityUnit_Sta"
                        +",Weight,WeightUnitCode,WeightUnit,Weight_Sta,WeightUnitCode_Sta,WeightUnit_Sta"
                        +",PackQuantity,PackUnitCode,PackUnit,Price,Amount,MoneyUnitCode,MoneyUnit,ManuPlaceCode,ManuPlace"
                        +",PurposeCode,PurposeName,CHECKUP_TYPE_CODE,CHECKUP_TYPE_NAME,INSP_MODE_CODE,INSP_MODE_NAME,CHECKUP_WORK_CODE"
                        +",CHECKUP_WORK_NAME,CONDITION_FLAG_CODE,CONDITION_FLAG_NAME,ManuCode,ManuName,EnterpriseCode) VALUES ('" 
                        + GlobalFunc.getSqlString(nb.BULK_BASE.BULK_NO) + "','" 
                        + GlobalFunc.getSqlString(nb.BULK_BASE.REG_NO) + "','"
                        + GlobalFunc.getSqlString(nb.BULK_BASE.BULK_TYPE) + "','" 
                        + GlobalFunc.getSqlString(nb.BULK_GOODS_DESC[i].SERIAL_NO) + "','" 
                        + GlobalFunc.getSqlString(nb.BULK_GOODS_DESC[i].HS_CODE) + "','" 
                        + GlobalFunc.getSqlString(nb.BULK_GOODS_DESC[i].GOODS_MODEL) + "','" 
                        + GlobalFunc.getSqlString("") + "','" 
                        + GlobalFunc.getSqlString(nb.BULK_GOODS_DESC[i].GOODS_CN) + "','" 
                        + GlobalFunc.getSqlString("") + "','" 
                        + GlobalFunc.getSqlString(nb.BULK_GOODS_DESC[i].GOODS_EN) + "','" 
                        + GlobalFunc.getSqlString("") + "','" 
                        + GlobalFunc.getSqlString(nb.BULK_GOODS_DESC[i].QUANTITY) + "','" 
                        + GlobalFunc.getSqlString(nb.BULK_GOODS_DESC[i].QUANTITY_UNIT_CODE) + "','" 
                        + GlobalFunc.getSqlString("") + "','" 
                        + GlobalFunc.getSqlString(nb.BULK_GOODS_DESC[i].STD_QUANTITY) + "','" 
                        + GlobalFunc.getSqlString(nb.BULK_GOODS_DESC[i].STD_UNIT) + "','" 
                        + GlobalFunc.getSqlString("") + "','" 
                        + GlobalFunc.getSqlString(nb.BULK_GOODS_DESC[i].WEIGHT) + "','" 
                        + GlobalFunc.getSqlString(nb.BULK_GOODS_DESC[i].WEIGHT_UNIT_CODE) + "','" 
                        + GlobalFunc.getSqlString("") + "','" 
                        + GlobalFunc.getSqlString("") + "','" 
                        + GlobalFunc.getSqlString("") + "','" 
                        + GlobalFunc.getSqlString("") + "','" 
                        + GlobalFunc.getSqlString(nb.BULK_GOODS_DESC[i].PACK_QUAN) + "','" 
                        + GlobalFunc.getSqlString(nb.BULK_GOODS_DESC[i].PACK_KIND) + "','" 
                        + GlobalFunc.getSqlString("") + "','" 
                        + GlobalFunc.getSqlString(nb.BULK_GOODS_DESC[i].PRICE) + "','" 
                        + GlobalFunc.getSqlString(nb.BULK_GOODS_DESC[i].AMOUNT) + "','" 
                        + GlobalFunc.getSqlString("") + "','" 
                        + GlobalFunc.getSqlString(nb.BULK_GOODS_DESC[i].MONEY_UNIT) + "','" 
                        + GlobalFunc.getSqlString(nb.BULK_GOODS_DESC[i].ORI_AREA_CODE) + "','" 
                        + GlobalFunc.getSqlString("") + "','" 
                        + GlobalFunc.getSqlString(nb.BULK_GOODS_DESC[i].PURPOSE_CODE) + "','" 
                        + GlobalFunc.getSqlString("") + "','" 
                        + GlobalFunc.getSqlString("") + "','" 
                        + GlobalFunc.getSqlString("") + "','" 
                        + GlobalFunc.getSqlString("") + "','" 
                        + GlobalFunc.getSqlString("") + "','" 
                        + GlobalFunc.getSqlString("") + "','" 
                        + GlobalFunc.getSqlString("") + "','" 
                        + GlobalFunc.getSqlString("") + "','" 
                        + GlobalFunc.getSqlString("") + "','" 
                        + GlobalFunc.getSqlString(nb.BULK_GOODS_DESC[i].PROD_REG_NO) + "','" 
                        + GlobalFunc.getSqlString("") + "','" 
                        + GlobalFunc.getSqlString(nb.BULK_BASE.EnterpriseCode) + "')";
					
                    stmt.setCommandText(str);
                    try 
                    {
                        int rel = stmt.executeUpdate();
                        // Only a negative count is a failure; a count of zero still moves on to
                        // the next record.
                        if(rel < 0) 
                            return false;
                    } 
                    catch (AdoException e)
                    {
                        Console.WriteLine(e.ToString());
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Returns true only if at least one row changed; zero matching rows and an ADO error both
        /// give false.
        /// </summary>
        private bool Update(BULK_STATE_UPDATE bu)
        {
            // The WHERE clause filters on BulkNo and RegNo, as Find does, so other RegNo values
            // for that bulk keep their BulkType.
            String str =
                "UPDATE Ciq_Out_Apl_Bulk_Goods SET "
                +"BulkType='" + GlobalFunc.getSqlString(bu.BULK_STATE.BULK_TYPE) + "' "
                +"WHERE BulkNo ='" + GlobalFunc.getSqlString(bu.BULK_STATE.BULK_NO) + "'"
                +" AND RegNo = '" + GlobalFunc.getSqlString(bu.BULK_STATE.REG_NO) + "'";			

            stmt.setCommandText(str);
            int rel = 0;
            try 
            {
                rel = stmt.executeUpdate();
            } 
            catch (AdoException e)
            {
                Console.WriteLine(e.ToString());
                return false;
            }
			
            if(rel > 0)
                return true;
            else
                return false;
        }

        private NT_BULK Get(String pBULK_NO)
        {
            NT_BULK nb = new NT_BULK();			
            return nb;
        }
    }

    /// <summary>
    /// One header plus its goods records: Insert stores each record as a row that carries the
    /// header's values, and GetBulks rebuilds one NT_BULK per row.
    /// </summary>
    public class NT_BULK
    {
        public BULK_BASE BULK_BASE;
        public BULK_GOODS_RECORD[] BULK_GOODS_DESC;
    }

    /// <summary>
    /// Every value is text; fields that are never assigned stay null.
    /// </summary>
    public class BULK_GOODS_RECORD
    {
        public String BULK_NO;
        public String REG_NO;
        public String SERIAL_NO;
        public String GOODS_CN;
        public String GOODS_EN;
        public String GOODS_MODEL;
        public String HS_CODE;
        public String ORI_AREA_CODE;	//国别代码
        public String WEIGHT;		//重量
        public String WEIGHT_UNIT_CODE;	//毛重单位
        public String QUANTITY;		//数量
        public String QUANTITY_UNIT_CODE;//计量单位
        public String STD_QUANTITY;	//法定计量单位
        public String STD_UNIT;	//第二计量单位
        public String AMOUNT;		//总价
        public String MONEY_UNIT;	//币制
        public String PACK_QUAN;	//包装数量
        public String PACK_KIND;	//包装种类
        public String PRICE;		//单价
        public String WASTE_FLAG;	//废旧标志
        public String PURPOSE_CODE;	//用途代码
        public String PROD_REG_NO;	//生产厂家代码
        public String LIMIT;	//保质期
        public String PACK_ADD;	//包装容器附加说明
        public String CIQ_CODE;	//品目编号
    }

    /// <summary>
    /// The constructor sets both fields to "", so a new instance has no null field, unlike
    /// BULK_BASE, whose fields start as null.
    /// </summary>
    public class BULK_MAINBASE
    {
        public BULK_MAINBASE()
        {
            BULK_NO = "";
            EnterpriseCode = "";
        }

        public String BULK_NO;
        public String EnterpriseCode;
    }
    /// <summary>
    /// Find and Delete use BULK_NO and REG_NO as the key; Insert copies all four fields into every
    /// row it writes.
    /// </summary>
    public class BULK_BASE
    {
        public String BULK_NO;
        public String REG_NO;
        public String BULK_TYPE;
        public String EnterpriseCode;
    }
    /// <summary>
    /// Update reads BULK_NO, REG_NO and BULK_TYPE from BULK_STATE; its EnterpriseCode is not used.
    /// </summary>
    public class BULK_STATE_UPDATE
    {
        public BULK_BASE BULK_STATE;
    }

    /// <summary>
    /// Kind numbers for code tables; no constant has the value 21, and initComboBox acts only for
    /// PACK_TYPE.
    /// </summary>
    public class ClsCode
    {
        public const int QUANTITY_UNIT = 0;
        public const int WEIGHT_UNIT = 1;
        public const int MONEY_KIND = 2;
        public const int PACK_TYPE = 3;
        public const int CONTAINER_SCALE = 4;
        public const int CORP_TYPE = 5;
        public const int EXP_DECL_TYPE = 6;
        public const int TRADE_TYPE = 7;
        public const int PURPOSE = 8;
        public const int CONVEUNIT = 9;
        public const int ORG = 10;
        public const int DOMESTIC_PORT = 11;
        public const int OVERSEA_PORT = 12;
        public const int DOMESTIC_REGION = 13; //国内地区
        public const int COUNTRY = 14;
        public const int CONTRACTNO = 15; //合同号
        public const int COMMCONF = 16; //通用参数
        public const int HSCODE = 17; //HS编码
        public const int CONTRACT = 18; //备案合同编码
        public const int DEFAULT_CONTRACT = 19; //默认合同编码
        public const int ATTA_CERT = 20; //随附单证代码
        public const int STD_UNIT = 22; //标准单位
        public const int YZTJ = 23; //运载工具类型
        public const int JZFS = 24; //监装方式
        public const int GZFS = 25; //关注方式
        public const int JYFS = 26; //检验方式

        public const int CIQ_CODE = 27; //CIQ编码

        public const int CONSIGNORREG = 28; //发货人
        public const int CONSIGNORCNAME = 29; //发货人中文名
        public const int CONSIGNORENAME = 30; //发货人英文名
        public const int GOODSNAME = 31; //商品名称

        /// <summary>
        /// Lists the code table of kind nKind in box, an entry "code：name" per row in code order,
        /// and leaves the text that the caller set. Only PACK_TYPE has its table here.
        /// </summary>
        public static void initComboBox(System.Windows.Forms.ComboBox box, int nKind)
        {
            if (nKind != PACK_TYPE)
                return;
            // The text is saved before the list is replaced and set again afterwards, so the box
            // shows what it showed before.
            String strText = box.Text;
            fillComboBox(box, "Select Pack_Type_Code,Pack_Cname From CiqS_T_Pack_Type order by Pack_Type_Code ASC",
                null, "Pack_Type_Code", "Pack_Cname");
            box.Text = strText;
        }

        /// <summary>
        /// Looks the box's text up in strTable: the rows whose code, Chinese name or English name
        /// holds it (and strCondition, where it is not empty), in strOrder's order. With matches the
        /// box lists them and shows the first, and 1 is returned; with none 0, and the box stays as
        /// it is.
        /// </summary>
        public static int setExCombox(System.Windows.Forms.ComboBox box, String strCodeField, String strCnField,
            String strEnField, String strTable, String strOrder, String strCondition)
        {
            // The text is trimmed and wrapped in wildcards, so " 12 " becomes "%12%" and matches a
            // code such as "0123" or any name that contains "12".
            String strText = "%" + box.Text.Trim() + "%";
            // strCondition and strOrder go into the SQL as given, so strOrder must carry its own
            // ORDER BY words; strCondition must not be null because Equals is called on it, and ""
            // adds no filter. The English field is used only for matching and never shown.
            String str = "Select " + strCodeField + "," + strCnField + " From " + strTable + " where (" + strCodeField
                + " like ? or " + strCnField + " like ? or " + strEnField + " like ?)";
            if (!strCondition.Equals(""))
                str = str + " and " + strCondition;
            if (fillComboBox(box, str + " " + strOrder, new object[] { strText, strText, strText }, strCodeField, strCnField) == 0)
                return 0;
            // Selecting index 0 replaces the typed text with the first entry, such as "0123：name".
            box.SelectedIndex = 0;
            return 1;
        }

        /// <summary>
        /// Puts the rows of the query in box in place of its list, as "code：name", and returns how
        /// many there are. With no rows, or on an ADO error, the box is left as it is.
        /// </summary>
        private static int fillComboBox(System.Windows.Forms.ComboBox box, String str, object[] parameters,
            String strCodeField, String strCnField)
        {
            // A new command is made for each call on the connection from getConn; openConn is not
            // called here, unlike the ClsBulkSyn constructor.
            Command stmt = new Command();
            stmt.setActiveConnection(ClsDataBaseCheck.getConn());
            stmt.setCommandText(str);
            Recordset rtst;
            try 
            {
                // The parameters bind in order to the ? marks; initComboBox passes null because
                // its query has none.
                rtst = stmt.execute(parameters);
            } 
            catch (AdoException e)
            {
                Console.WriteLine(e.ToString());
                return 0;
            }
            ArrayList vArray = new ArrayList();
            while (!rtst.getEOF()) 
            {
                vArray.Add(DlgOutQuery.getCorrectValue(rtst.getField(strCodeField).getString()) + "："
                    + DlgOutQuery.getCorrectValue(rtst.getField(strCnField).getString()));
                rtst.moveNext();
            }
            rtst.close();
            // The list is replaced only when rows were found, so a search with no match keeps the
            // earlier entries.
            if (vArray.Count > 0)
            {
                box.Items.Clear();
                box.Items.AddRange(vArray.ToArray());
            }
            return vArray.Count;
        }
    }

    /// <summary>
    /// Plain record: the constructor sets every string to "" and every int to 0, so a new instance
    /// has no null field.
    /// </summary>
    public class ClsLicPer
    {
		public String Single_no;
		public int Serial;
		public int SubSerial;
		public String PermitNo;
		public String LicCode;
		public String LicName;
		public int Flag;

		public ClsLicPer()
		{		
			Single_no = "";
			Serial = 0;		
			SubSerial = 0;	
			PermitNo = "";	
			LicCode = "";	
			LicName = "";	
			Flag = 0;	
		}
	}
}
