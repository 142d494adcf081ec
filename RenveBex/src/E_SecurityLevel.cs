/*
 * Defines three security levels with explicit values zero, one and two.
 */
#pragma warning disable 1591
namespace Garranix.Tools.MiteRix
{
  public enum E_SecurityLevel { SecLevel_Normal = 0, SecLevel_SuperUser = 1, SecLevel_3rdLevel = 2 };  
  }
#pragma warning restore 1591
