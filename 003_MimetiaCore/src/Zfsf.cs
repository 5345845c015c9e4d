/*
 * Small helpers for the property-listing pages. One appends fixed info-type rows to a data table
 * for a dropdown, and the others turn flags, states and prices into display text or HTML
 * fragments. None of them touch the database or keep state.
 */
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Web;

namespace Mimetia.Core
{
	/// <summary>
	/// 房源信息系统公共类。
	/// </summary>
	public class Zfsf
	{
        public Zfsf()
		{
		}

        /// <summary>
        /// 为绑定列表数据的下拉列表添加列表数据
        /// </summary>
        /// <param name="dt"></param>
        public static void insertDataRow(DataTable dt)
        {
            // dt must already have infoType and typeName columns, or the indexer throws. Five rows
            // with infoType 0 to 4 are appended, in this order, after any rows already present.
            DataRow dr = dt.NewRow();
            dr["infoType"] = 0;
            dr["typeName"] = "全部信息";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["infoType"] = 1;
            dr["typeName"] = "个人信息";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["infoType"] = 2;
            dr["typeName"] = "中介信息";
            dt.Rows.Add(dr);
            
            dr = dt.NewRow();
            dr["infoType"] = 3;
            dr["typeName"] = "疑似中介信息";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["infoType"] = 4;
            dr["typeName"] = "黑中介信息";
            dt.Rows.Add(dr);
        }

        /// <summary>
        /// 返回推荐字符
        /// </summary>
        /// <param name="isTj"></param>
        /// <param name="vipId"></param>
        /// <returns></returns>
		public static string GetTjString(string isTj,string vipId)
		{
			// The recommend flag "1" takes precedence over membership. Otherwise a vipId that is
			// not null, empty or "0" shows the member icon, and anything else gives an empty
			// string. Both image paths are relative to the current page.
			if(isTj=="1")
			{
				return "<img src=\"Images/SystemImages/icon_tj.gif\" title=\"推荐信息\" />";
			}
            else if (vipId != null && vipId != "" && vipId != "0")
                return "<img src=\"Images/SystemImages/icon_vip.gif\" title=\"会员信息\" />";
			else
			{
				return "";
			}
		}

        /// <summary>
        /// 显示房源信息状态
        /// </summary>
        /// <param name="State"></param>
        /// <returns></returns>
        public static string ShowFyState(int State)
        {
            // Only 1 shows as normal; every other value, including 0 and negative values, shows as
            // paused.
            if (State == 1)
            {
                return "<font color=\"blue\">正常</font>";
            }
            else
                return "<font color=\"green\">暂停</font>";
        }

        /// <summary>
        /// 显示友情链接状态
        /// </summary>
        /// <param name="State"></param>
        /// <returns></returns>
        public static string ShowLinkState(int State)
        {
            // Maps states exactly as ShowFyState does: 1 is normal, everything else paused.
            if (State == 1)
            {
                return "<font color=\"blue\">正常</font>";
            }
            else
                return "<font color=\"green\">暂停</font>";
        }

        /// <summary>
        /// 显示楼盘形象图审核状态
        /// </summary>
        /// <param name="State"></param>
        /// <returns></returns>
        public static string ShowImageState(int State)
        {
            // Three states are recognised: 1 approved, 0 pending and -1 rejected. Any other value
            // falls through to the plain "其它" text with no colour.
            if (State == 1)
            {
                return "<font color=\"blue\">审核通过</font>";
            }
            else if (State == 0)
            {
                return "<font color=\"green\">未审核</font>";
            }
            else if (State == -1)
            {
                return "<font color=\"red\">审核未通过</font>";
            }
            else
                return "其它";
        }
        #region 获取价格字符
        /// <summary>
        /// type=1 元,type=2 万
        /// </summary>
        /// <param name="price"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetPriceUnit(int price, byte type)
        {
            // A price of 0 gives the negotiable text with no unit. Type 1 appends 元, and every
            // other type, not only 2, appends 万元, so (120, 2) and (120, 0) both give "120万元". A
            // negative price is formatted like any other.
            if (price == 0)
                return "面议";
            else
            {
                if (type == 1)
                    return price + "元";
                else
                    return price + "万元";
            }
        }
        #endregion
    }
}
