/*
 * Gives each supported board model a fixed integer code, so a board can be identified by casting
 * between ProductId and int. Every member has an explicit value, so the numbers are what counts:
 * changing one changes which model a given int maps to, while renaming or reordering members does
 * not.
 */
namespace Rallelor.TollExpert.Library.Classes.BDaq48
{
  /// <summary>
  /// This enumeration lists all of the Advantech products that support WDM driver.
  /// Note: the value aren't device's PID.
  /// </summary>
  public enum ProductId
  {
    /// <summary>Advantech Common DAQ products series</summary>
    BD_DEMO = 0,
    /// <summary>
    /// Codes are sparse, and values 1 to 4 have no member. Casting such an int still yields a
    /// ProductId, but it has no name and Enum.IsDefined returns false for it.
    /// </summary>
    BD_PCL818 = 5,
    /// <summary>
    /// Each trailing comment repeats the value in hexadecimal, for example 17 is 0x11 and 43 is
    /// 0x2B, so change both together if a value changes.
    /// </summary>
    BD_PCL818H = 17, // 0x00000011
    BD_PCL818L = 33, // 0x00000021
    BD_PCL818HG = 34, // 0x00000022
    BD_PCL818HD = 43, // 0x0000002B
    BD_PCM3718 = 55, // 0x00000037
    BD_PCM3724 = 56, // 0x00000038
    BD_PCM3730 = 90, // 0x0000005A
    BD_PCI1750 = 94, // 0x0000005E
    BD_PCI1751 = 95, // 0x0000005F
    BD_PCI1710 = 96, // 0x00000060
    BD_PCI1712 = 97, // 0x00000061
    BD_PCI1710HG = 103, // 0x00000067
    /// <summary>
    /// Values are not declared in ascending order here, since 115 and 117 come before 104.
    /// Enum.GetValues sorts by value, so it lists these members in a different order than they
    /// appear.
    /// </summary>
    BD_PCI1711 = 115, // 0x00000073
    BD_PCI1711L = 117, // 0x00000075
    BD_PCI1713 = 104, // 0x00000068
    BD_PCI1753 = 105, // 0x00000069
    BD_PCI1760 = 106, // 0x0000006A
    BD_PCI1720 = 107, // 0x0000006B
    BD_PCM3718H = 109, // 0x0000006D
    BD_PCM3718HG = 110, // 0x0000006E
    BD_PCI1716 = 116, // 0x00000074
    BD_PCI1731 = 117, // 0x00000075
    BD_PCI1754 = 123, // 0x0000007B
    BD_PCI1752 = 124, // 0x0000007C
    BD_PCI1756 = 125, // 0x0000007D
    BD_PCM3725 = 127, // 0x0000007F
    BD_PCI1762 = 128, // 0x00000080
    BD_PCI1721 = 129, // 0x00000081
    BD_PCI1761 = 130, // 0x00000082
    BD_PCI1723 = 131, // 0x00000083
    BD_PCI1730 = 135, // 0x00000087
    BD_PCI1733 = 136, // 0x00000088
    BD_PCI1734 = 137, // 0x00000089
    BD_PCI1710L = 144, // 0x00000090
    BD_PCI1710HGL = 145, // 0x00000091
    BD_PCM3712 = 147, // 0x00000093
    BD_PCM3723 = 148, // 0x00000094
    BD_PCI1780 = 149, // 0x00000095
    BD_CPCI3756 = 150, // 0x00000096
    BD_PCI1755 = 151, // 0x00000097
    BD_PCI1714 = 152, // 0x00000098
    BD_PCI1757 = 153, // 0x00000099
    BD_MIC3716 = 154, // 0x0000009A
    BD_MIC3761 = 155, // 0x0000009B
    BD_MIC3753 = 156, // 0x0000009C
    BD_MIC3780 = 157, // 0x0000009D
    BD_PCI1724 = 158, // 0x0000009E
    /// <summary>
    /// Variants of one base board get separate codes, for example 163, 164 and 168. Code matching a
    /// whole board family therefore has to list every variant.
    /// </summary>
    BD_PCI1758UDI = 163, // 0x000000A3
    BD_PCI1758UDO = 164, // 0x000000A4
    BD_PCI1747 = 165, // 0x000000A5
    BD_PCM3780 = 166, // 0x000000A6
    BD_MIC3747 = 167, // 0x000000A7
    BD_PCI1758UDIO = 168, // 0x000000A8
    BD_PCI1712L = 169, // 0x000000A9
    BD_PCI1763UP = 172, // 0x000000AC
    BD_PCI1736UP = 173, // 0x000000AD
    BD_PCI1714UL = 174, // 0x000000AE
    BD_MIC3714 = 175, // 0x000000AF
    BD_PCM3718HO = 177, // 0x000000B1
    BD_PCI1741U = 179, // 0x000000B3
    BD_MIC3723 = 180, // 0x000000B4
    BD_PCI1718HDU = 181, // 0x000000B5
    BD_MIC3758DIO = 182, // 0x000000B6
    BD_PCI1727U = 183, // 0x000000B7
    BD_PCI1718HGU = 184, // 0x000000B8
    BD_PCI1715U = 185, // 0x000000B9
    BD_PCI1716L = 186, // 0x000000BA
    BD_PCI1735U = 187, // 0x000000BB
    BD_USB4711 = 188, // 0x000000BC
    BD_PCI1737U = 189, // 0x000000BD
    BD_PCI1739U = 190, // 0x000000BE
    BD_PCI1742U = 192, // 0x000000C0
    BD_USB4718 = 198, // 0x000000C6
    BD_MIC3755 = 199, // 0x000000C7
    BD_USB4761 = 200, // 0x000000C8
    BD_PCI1784 = 204, // 0x000000CC
    BD_USB4716 = 205, // 0x000000CD
    BD_PCI1752U = 206, // 0x000000CE
    BD_PCI1752USO = 207, // 0x000000CF
    BD_USB4751 = 208, // 0x000000D0
    BD_USB4751L = 209, // 0x000000D1
    BD_USB4750 = 210, // 0x000000D2
    BD_MIC3713 = 211, // 0x000000D3
    BD_USB4711A = 216, // 0x000000D8
    BD_PCM3753P = 217, // 0x000000D9
    BD_PCM3784 = 218, // 0x000000DA
    BD_PCM3761I = 219, // 0x000000DB
    BD_MIC3751 = 220, // 0x000000DC
    BD_PCM3730I = 221, // 0x000000DD
    BD_PCM3813I = 224, // 0x000000E0
    BD_PCIE1744 = 225, // 0x000000E1
    BD_PCI1730U = 226, // 0x000000E2
    BD_PCI1760U = 227, // 0x000000E3
    BD_MIC3720 = 228, // 0x000000E4
    BD_PCM3810I = 233, // 0x000000E9
    BD_USB4702 = 234, // 0x000000EA
    BD_USB4704 = 235, // 0x000000EB
    BD_PCM3810I_HG = 236, // 0x000000EC
    /// <summary>
    /// The common series ends at 237, and the next member jumps to 2048 (0x800), so 238 to 2047 are
    /// unassigned.
    /// </summary>
    BD_PCI1713U = 237, // 0x000000ED
    /// <summary>Advantech PCI-1706 ACL products series</summary>
    BD_PCI1706 = 2048, // 0x00000800
  }
}
