/*
 * A display item with text and value, ordered by Index alone so that sorting a list of them
 * follows the sequence numbers whatever the text says.
 */
using System;

namespace Pub_Class
{
    /// <summary>
    /// 列表项：顺序号、显示文字、值；按顺序号排序
    /// </summary>
    public class ClsListItem : IComparable<ClsListItem>
    {
        public int Index;       //顺序号
        public string Text;     //显示文字
        public string Value;    //值

        public ClsListItem(int iIndex, string sText, string sValue)
        {
            Index = iIndex;
            Text = sText;
            Value = sValue;
        }

        public int CompareTo(ClsListItem oItem)
        {
            // oItem must not be null here. Equal Index values compare as 0, and List.Sort does not
            // keep such items in a fixed order.
            return Index.CompareTo(oItem.Index);
        }
    }
}
