// Example: a list view's UI settings as a script page fills them in, and the defaults that
// empty settings fall back to.
using System;
using MqWebUI;

namespace MqWebUIExample
{
    class Program
    {
        static void Main()
        {
            MqLVUIDetails objDetails = new MqLVUIDetails();
            objDetails.Display.ColFieldNames = "tName,tStatus";
            // Empty strings are set on purpose, so the output shows what each one falls back to.
            objDetails.Display.ColHeaders = "";
            objDetails.Selection.ValueFieldName = "";
            objDetails.Selection.IDFieldName = "nAssetID";
            objDetails.Filter.DefaultFieldCaption = "";
            object objKey = "tStatus";
            object objItem = "Status";
            // Add takes both arguments by ref, so the key and the item must be variables.
            objDetails.Display.ColExtLV.Add(ref objKey, ref objItem);

            Console.WriteLine("ColFieldNames       = " + objDetails.Display.ColFieldNames);
            Console.WriteLine("ColHeaders          = " + objDetails.Display.ColHeaders);
            Console.WriteLine("ColExtLV entries    = " + objDetails.Display.ColExtLV.Count);
            Console.WriteLine("ValueFieldName      = " + objDetails.Selection.ValueFieldName);
            Console.WriteLine("IDFieldName         = " + objDetails.Selection.IDFieldName);
            Console.WriteLine("DefaultFieldCaption = " + objDetails.Filter.DefaultFieldCaption);
            // DefaultSearchMode is never set, so "(null)" is printed when it returns null.
            Console.WriteLine("DefaultSearchMode   = " + (objDetails.Filter.DefaultSearchMode ?? "(null)"));
        }
    }
}
