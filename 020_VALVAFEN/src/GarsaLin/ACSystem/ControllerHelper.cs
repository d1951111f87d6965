/*
 * Turns an area's accessory rows into IdacController lists and picks out the standard ones.
 * GetIdacControllerList matches one accessory and expands its customer name lists.
 * GetIdacControllerStandard filters that result to the first standard entry of each type.
 * SetIdacControllerList gets the model name and fan flag from a View_IDUS and copies the standard
 * result into that unit's IdacControllerList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AlteVan;
using VALVAFEN.ModelView;



namespace GarsaLin.ACSystem
{
  public static class ControllerHelper
  {
    public static List<IdacController> GetIdacControllerList(string AreaID, string model, short IsFan)
    {
        List<IdacController> list = new List<IdacController>();
        db5DataSet.AccessoryRow acc = null;
        // Rows are limited to the area and to those whose IsFan equals the argument. The first row
        // whose trimmed Model passes Utiltity.Matches is used, and later matches are ignored.
        var acclist = AccessoryHelper.GetConctrolByAreaId(VALVAFEN.Common.Utiltity.ConvertInt(AreaID)).Where(o => o.IsFan == IsFan).ToList();
        if (acclist != null && acclist.Count > 0)
        {
            foreach (var item in acclist)
            {
                if (VALVAFEN.Common.Utiltity.Matches(item.Model.Trim(), model))
                {
                    acc = item;
                    break;
                }
            }
        }
        // With no matching accessory the list stays empty.
        if (acc != null)
        {

            string NameCN = acc.XK;
            var datacn = NameCN.Split(new char[] { '/', '|' }, StringSplitOptions.RemoveEmptyEntries);

            string NameEN = acc.YK;
            var dataen = NameEN.Split(new char[] { '/', '|' }, StringSplitOptions.RemoveEmptyEntries);

            //型号
            string BigSID = acc.BPXH;
            var datatype = BigSID.Split();

            //类型
            string IsBigBP = acc.BPLX;

            string Model = acc.BPXH;

            //顾客选择的
            string NameEN_Customer = acc.YKCustomer;
            string BigSID_Customer = acc.BPXHCustomer;

            var customerdatacn = NameEN_Customer.Split(new char[] { '/', '|' }, StringSplitOptions.RemoveEmptyEntries);
            var customerdataen = acc.XKCustomer.Split(new char[] { '/', '|' }, StringSplitOptions.RemoveEmptyEntries);

            var customerdatatype = acc.BPXHCustomer.Split();
            // BPLX needs at least two characters or Substring throws. Its case-sensitive prefix,
            // "yk" or "xk", decides which loop may mark an entry standard, and then only the entry
            // equal to BPXHCustomer.
            var str = IsBigBP.Substring(0, 2);
            // Type 1 entries come from YKCustomer and are paired by index with YK, and extra
            // customer names get "N/A". Example: YK "A/B" with YKCustomer "X|Y|Z" gives X to A, Y
            // to B and Z to N/A.
            for (int i = 0; i < customerdatacn.Length; i++)
            {
                string item = customerdatacn[i];
                IdacController ctr = new IdacController();
                ctr.ControllerType = 1;
                ctr.CustomerName = item;

                if (i < dataen.Length)
                {
                    ctr.ControllerName = dataen[i];
                }
                else
                {
                    ctr.ControllerName = "N/A";
                }
                ctr.Quantity = 1;
                ctr.IsStandard = str == "yk" && item == BigSID_Customer;

                list.Add(ctr);
            }
            // Type 2 entries repeat the same steps, using XKCustomer paired with XK.
            for (int j = 0; j < customerdataen.Length; j++)
            {
                string item = customerdataen[j];
                IdacController ctr = new IdacController();
                ctr.ControllerType = 2;
                ctr.CustomerName = item;
                if (j < datacn.Length)
                {
                    ctr.ControllerName = datacn[j];
                }
                else
                {
                    ctr.ControllerName = "N/A";
                }
                ctr.Quantity = 1;
                ctr.IsStandard = str == "xk" && item == BigSID_Customer;
                list.Add(ctr);
            }
        }

        return list;
    }

    public static List<IdacController> GetIdacControllerStandard(string AreaID, string model, short IsFan)
    {
        List<IdacController> list = new List<IdacController>();
        List<IdacController> CtrList = GetIdacControllerList(AreaID, model, IsFan);
        // Each type keeps only its first standard entry in list order, so the result holds at most
        // one controller per type.
        List<IdacController> ctList= CtrList.Where(o=>o.ControllerType==1 && o.IsStandard).ToList();
        if (ctList.Count > 0)
        {
            if(!list.Contains(ctList[0])) list.Add(ctList[0]);
        }

        List<IdacController> xkList = CtrList.Where(o => o.ControllerType == 2 && o.IsStandard).ToList();
        if (xkList.Count > 0)
        {
            if (!list.Contains(xkList[0])) list.Add(xkList[0]);
        }
        
        List<IdacController> dkList = CtrList.Where(o => o.ControllerType == 3 && o.IsStandard).ToList();
        if (dkList.Count > 0)
        {
            if (!list.Contains(dkList[0])) list.Add(dkList[0]);
        }
        
        return list;
    }

    public static void SetIdacControllerList(View_IDUS idus,string AreaID)
    {
        // China projects read column NameCN and others read Name, from the first row of the
        // selected model table.
        string model = View_Common.CurProjectInfo.IsChina ? ((DataTable)idus.SelectedModelItem).Rows[0]["NameCN"].ToString() : ((DataTable)idus.SelectedModelItem).Rows[0]["Name"].ToString();
        short IsFan = (idus.IsFan || idus.IsNewWind == 1) ? (short)1 : (short)0;
        var stand = ControllerHelper.GetIdacControllerStandard(AreaID, model, IsFan);
        foreach (var ctr in stand)
        {
            var tmpCon = idus.IdacControllerList.Where(o => o.ControllerName == ctr.ControllerName).ToList();
            // Both conditions must hold, so only the first standard controller is added, and only
            // when the unit had no controllers. Existing entries are never replaced.
            if (tmpCon.Count == 0 && idus.IdacControllerList.Count == 0)
            {
                idus.IdacControllerList.Add(ctr);
            }
        }
    }
  }
}
