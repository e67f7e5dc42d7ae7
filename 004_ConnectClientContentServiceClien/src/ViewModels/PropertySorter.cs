/*
 * Orders PropertiesViewModel.Property rows for a list view by walking the configured sort columns
 * in order. The first column whose values differ decides the result. Each column is compared as
 * strings in either ascending or reversed direction.
 */
using System;
using Connect.Client.ClientContract;
using Connect.Client.ContentServiceClient.Controls;

namespace Connect.Client.ContentServiceClient.ViewModels
{
    class PropertySorter : ListViewCustomComparer
    {        
        public override int Compare(object x, object y)
        {
            PropertiesViewModel.Property p1 = null;
            PropertiesViewModel.Property p2 = null;
            string senderPropForCompare = "";
            string receiverPropForCompare = "";

            int returnResult = 0;
            try
            {
                p1 = (PropertiesViewModel.Property)x;
                p2 = (PropertiesViewModel.Property)y;

                // A sortColumns value of 0 means ascending order. Any other value negates the
                // comparison.
                foreach(string columnName in this.GetSortColumnList())
                {
                    switch (columnName)
                    {
                        // Booleans are compared as "False" and "True", so non-system rows come
                        // first in ascending order.
                        case "IsSystem": senderPropForCompare = p1.IsSystem.ToString();
                                         receiverPropForCompare = p2.IsSystem.ToString();
                                         break;
                        case "Name": senderPropForCompare = p1.Name;
                                     receiverPropForCompare = p2.Name;
                                     break;
                        // A null value compares as an empty string, which sorts before any text.
                        case "Value": senderPropForCompare = (p1.Value != null)?p1.Value.ToString():"";
                                      receiverPropForCompare = (p2.Value != null) ? p2.Value.ToString() : "";
                                      break;
                    }

                    if ((int)this.sortColumns[columnName] == 0)
                        returnResult = String.Compare(senderPropForCompare, receiverPropForCompare);
                    else
                        returnResult = -1 * String.Compare(senderPropForCompare, receiverPropForCompare);

                    if (returnResult != 0)
                        break;
                }
            }
            catch (Exception)
            {
                // Any failure, such as an item that is not a Property, makes the pair compare as
                // equal.
                returnResult = 0;
            }
            return returnResult;
        }
    }
}
