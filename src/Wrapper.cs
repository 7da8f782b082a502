/*
 * Calls one method by name on an AutoCAD interface object created from a ProgID, logging and
 * swallowing any exception. It returns that method's result, or null when no AutoCAD instance or
 * object is found or the call throws; by-reference results come back in args.
 */
using System;
using System.Diagnostics;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;

namespace PellaNex
{
    public static class Wrapper
    {
        public static object WrapperMethodCall<PluginInterface>(string prog_id, string method_name, object[] args) where PluginInterface : class
        {
            try
            {
                AcadApplication acadInstance = SelvatroCivil3DUtils.Services.GetAcadInstance();

                if (acadInstance != null)
                {
                    object interfaceObject = acadInstance.GetInterfaceObject(prog_id);
                    if (interfaceObject != null)
                    {
                        // If the object does not implement PluginInterface this cast throws, and
                        // the catch turns that into a log line and a null result.
                        PluginInterface pluginInterfaceObject = (PluginInterface)interfaceObject;
                        return pluginInterfaceObject.GetType().InvokeMember(method_name, System.Reflection.BindingFlags.InvokeMethod, null, pluginInterfaceObject, args);
                    }
                }
            }
            catch (Exception e)
            {
                SelvatroToCivil3DIEPlugin.Trace.Message(method_name + " failed: " + e.Message);
            }
            return null;
        }

        public static T Cast<T>(object value)
        {
            // Null or a wrong type gives default(T), for example 0 for Int32.
            return (value is T) ? (T)value : default(T);
        }
    }
}
