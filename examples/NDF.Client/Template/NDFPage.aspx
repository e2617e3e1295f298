<%@ Page Language="C#" CodeBehind="NDFPage.aspx.cs" Inherits="$safeprojectname$.NDFPage" %><html><body>NDF</body></html>
