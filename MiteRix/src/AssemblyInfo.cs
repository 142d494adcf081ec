#region Using directives

using System;
using System.Reflection;

#endregion

[assembly: CLSCompliant(true)]
[assembly: AssemblyCompany("Garranix Service Desk")]
[assembly: AssemblyTitle("MiteRix")]
[assembly: AssemblyVersion("2.5.4")]
[assembly: AssemblyCopyright("Copyright (c) Garranix Service Desk")]
[assembly: AssemblyDescription("Garranix DB Tool (Oracle SQL Developer On Steroids)")]
[assembly: AssemblyProduct("MiteRix")]
[assembly: AssemblyTrademark("MiteRix")]
