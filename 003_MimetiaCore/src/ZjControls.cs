/*
 * Converts CheckBoxList selections to and from a comma-separated string of item Values, so a
 * string produced by GetCheckBoxListSelectValueList can be fed back into
 * SetCheckBoxListSelectValue to restore the same selection.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

 
namespace Mimetia.Core
{
    public class ZjControls
    {
 

        /// <summary>
        /// 获取CheckBoxList中选中的选项,并用逗号","分隔
        /// </summary>
        /// <param name="cbl">CheckBoxList服务器控件</param>
        /// <returns>返回选中的选项</returns>
        public static string GetCheckBoxListSelectValueList(CheckBoxList cbl)
        {

            string vals = "";
            for (int i = 0; i < cbl.Items.Count; i++)
            {
                if (cbl.Items[i].Selected)
                {
                    // The selected items' Value is collected, as SetCheckBoxListSelectValue
                    // matches on Value.
                    vals += cbl.Items[i].Value + ",";

                }
            }
            // Drops the trailing comma. With nothing selected, the result is "".
            if (vals != "")
                vals = vals.Substring(0, vals.Length - 1);

            return vals;
        }

        /// <summary>
        /// 设置CheckBoxList中选中的选项
        /// </summary>
        /// <param name="cbl">CheckBoxList服务器控件</param>
        /// <param name="selectValueList">选中的选项的列表,用逗号","分隔</param>

        public static void SetCheckBoxListSelectValue(CheckBoxList cbl, string selectValueList)
        {
            // Items only ever get Selected set to true, so items already selected stay selected. A
            // Value that contains a comma is split apart here and never matches.
            string[] valueList = selectValueList.Split(',');
            foreach (string str in valueList)
            {
                for (int i = 0; i < cbl.Items.Count; i++)
                {
                    if (cbl.Items[i].Value == str)
                    {
                        cbl.Items[i].Selected = true;
                    }
                }
            }

        }

    }
 
}
