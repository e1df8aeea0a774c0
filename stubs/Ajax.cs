// Stand-in for Ajax.NET (namespace Ajax), the library behind Utility.RegisterTypeForAjax and [AjaxMethod], which no
// package registry serves. RegisterTypeForAjax adds a script to the current page that gives the class (by its name)
// one JS function per [AjaxMethod] method; a call posts its arguments as JSON to ajax.ashx (this class, registered in
// Web.config), which calls the method and answers {value, error}.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.UI;

namespace Ajax
{
    [AttributeUsage(AttributeTargets.Method)]
    public class AjaxMethodAttribute : Attribute
    {
    }

    public class Utility : IHttpHandler
    {
        public static void RegisterTypeForAjax(Type type)
        {
            Page page = HttpContext.Current == null ? null : HttpContext.Current.Handler as Page;
            if (page == null) return; //không có trang nào đang xử lý
            StringBuilder js = new StringBuilder("var " + type.Name + "={");
            foreach (MethodInfo m in type.GetMethods())
                if (m.IsDefined(typeof(AjaxMethodAttribute), true))
                    js.Append(m.Name + ":function(){return AjaxCall('" + type.AssemblyQualifiedName + "','" + m.Name + "',arguments);},");
            page.ClientScript.RegisterClientScriptBlock(typeof(Utility), "AjaxCall", "function AjaxCall(t,m,a){var x=new XMLHttpRequest();"
                + "x.open('POST','" + page.ResolveUrl("~/ajax.ashx") + "?t='+encodeURIComponent(t)+'&m='+m,false);"
                + "x.send(JSON.stringify(Array.prototype.slice.call(a)));return JSON.parse(x.responseText);}\n", true);
            page.ClientScript.RegisterClientScriptBlock(type, "Ajax", js.Append("};\n").ToString(), true);
        }

        public bool IsReusable { get { return true; } }

        //Gọi phương thức [AjaxMethod] với các tham số chuyển sang kiểu của nó, trả về JSON {value, error}
        public void ProcessRequest(HttpContext context)
        {
            JavaScriptSerializer json = new JavaScriptSerializer();
            Dictionary<string, object> result = new Dictionary<string, object>();
            try
            {
                MethodInfo m = Type.GetType(context.Request["t"], true).GetMethod(context.Request["m"]);
                if (m == null || !m.IsDefined(typeof(AjaxMethodAttribute), true)) throw new MissingMethodException(context.Request["m"]);
                object[] args = json.Deserialize<object[]>(new StreamReader(context.Request.InputStream).ReadToEnd());
                ParameterInfo[] ps = m.GetParameters();
                for (int i = 0; i < ps.Length; i++)
                    args[i] = Convert.ChangeType(args[i], ps[i].ParameterType);
                result["value"] = m.Invoke(m.IsStatic ? null : Activator.CreateInstance(m.DeclaringType), args);
            }
            catch (Exception ex)
            {
                result["error"] = (ex.InnerException ?? ex).Message;
            }
            context.Response.ContentType = "application/json";
            context.Response.Write(json.Serialize(result));
        }
    }
}
