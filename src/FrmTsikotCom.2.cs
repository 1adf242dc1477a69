using AngleSharp;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.DevTools.Dom;
using Obsalin.Services;
using Obsalin.Shared;
using Obsalin.Shared.Services;
using Newtonsoft.Json;
using Obsalin.WebView2.Services;
using Obsalin.WinForms.Log;
using Serenity.Services;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Z;

#pragma warning disable CS1591

namespace Obsalin
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public partial class FrmTsikotCom : FrmWithCallBack
    {
    }
}
