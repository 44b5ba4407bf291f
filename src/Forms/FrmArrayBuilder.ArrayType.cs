/*
 * Declares a private enum inside the array builder form that names three kinds of container,
 * numbered 0 to 2.
 */
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValneTec.Utils;
using Microsoft.CSharp;

namespace ValneTec.Forms
{
    public partial class FrmArrayBuilder : Form
    {
        private enum ArrayType : int { Array = 0, Collection = 1, Dictionary = 2 }
    }
}
