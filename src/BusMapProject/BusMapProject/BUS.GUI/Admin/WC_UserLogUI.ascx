<%@ Control Language="C#" Inherits="BusMapProject.BUS.GUI.WC_UserLogUI" %>
