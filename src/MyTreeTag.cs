/*
 * Bundles two integer codes, two flags and a string into one object whose fields are filled once
 * by its constructor.
 */
using System.Windows.Forms;

namespace MeshManip
{
  class MyTreeTag {
                public int baseType;
                public int subType;
                public bool editable;
                public bool copyPaste;
                public string type;
                /// <summary>
                /// Arguments are stored unchecked, in parameter order, so a null string or any
                /// integer is kept as given.
                /// </summary>
                public MyTreeTag(int b,int s,bool e,bool c,string t) {
                  baseType=b;
                  subType=s;
                  editable=e;
                  copyPaste=c;
                  type=t;
                }
              }
  
}
