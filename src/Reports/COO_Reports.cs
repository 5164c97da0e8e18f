/*
 * Declares one report class per printable form. Constructing one runs the whole layout build in
 * COO_Report_Layout: the title string becomes both the report's Name and its header text, and the
 * detail band binds to COO_HEADER. Apart from that string, all the classes print the same
 * captions, columns and label positions.
 */
namespace SolvoRio.IXNEDEX_COO.Reports
{
    // The reports Initialize_Reports_Class.LoadReportDocument picks: each the shared layout under the form's name.
    public class COO_FORM_D : COO_Report_Layout { public COO_FORM_D() : base("Certificate of Origin - FORM D") { } }
    /// <summary>
    /// The layout sets no paper size, so the A4 classes lay out exactly as the plain ones and
    /// differ only in their title.
    /// </summary>
    public class COO_FORM_D_A4 : COO_Report_Layout { public COO_FORM_D_A4() : base("Certificate of Origin - FORM D (A4)") { } }
    public class COO_FORM_A : COO_Report_Layout { public COO_FORM_A() : base("Certificate of Origin - FORM A") { } }
    public class COO_FORM_A_A4 : COO_Report_Layout { public COO_FORM_A_A4() : base("Certificate of Origin - FORM A (A4)") { } }
    public class COO_FORM_E : COO_Report_Layout { public COO_FORM_E() : base("Certificate of Origin - FORM E") { } }
    public class COO_FORM_E_A4 : COO_Report_Layout { public COO_FORM_E_A4() : base("Certificate of Origin - FORM E (A4)") { } }
    public class COO_FORM_MJEPA : COO_Report_Layout { public COO_FORM_MJEPA() : base("Certificate of Origin - FORM MJEPA") { } }
    public class COO_FORM_MJEPA_A4 : COO_Report_Layout { public COO_FORM_MJEPA_A4() : base("Certificate of Origin - FORM MJEPA (A4)") { } }
    public class COO_FORM_MICCI : COO_Report_Layout { public COO_FORM_MICCI() : base("Certificate of Origin - MICCI") { } }
    public class COO_FORM_MICCI_A4 : COO_Report_Layout { public COO_FORM_MICCI_A4() : base("Certificate of Origin - MICCI (A4)") { } }
    /// <summary>
    /// The Laser variants likewise add nothing but "(Laser)" in the title.
    /// </summary>
    public class COO_FORM_MICCI_Laser : COO_Report_Layout { public COO_FORM_MICCI_Laser() : base("Certificate of Origin - MICCI (Laser)") { } }
    public class COO_FORM_AK : COO_Report_Layout { public COO_FORM_AK() : base("Certificate of Origin - FORM AK") { } }
    public class COO_FORM_AK_A4 : COO_Report_Layout { public COO_FORM_AK_A4() : base("Certificate of Origin - FORM AK (A4)") { } }
    public class COO_FORM_AANZ : COO_Report_Layout { public COO_FORM_AANZ() : base("Certificate of Origin - FORM AANZ") { } }
    public class COO_FORM_AANZ_A4 : COO_Report_Layout { public COO_FORM_AANZ_A4() : base("Certificate of Origin - FORM AANZ (A4)") { } }
    public class COO_PCCCM : COO_Report_Layout { public COO_PCCCM() : base("Certificate of Origin - PCCCM") { } }
    public class COO_PCCCM_A4 : COO_Report_Layout { public COO_PCCCM_A4() : base("Certificate of Origin - PCCCM (A4)") { } }
    /// <summary>
    /// This long title is also the report's Name.
    /// </summary>
    public class COO_PCCC : COO_Report_Layout { public COO_PCCC() : base("Certificate of Origin - Penang Chinese Chamber of Commerce") { } }
    public class COO_PCCC_Laser : COO_Report_Layout { public COO_PCCC_Laser() : base("Certificate of Origin - Penang Chinese Chamber of Commerce (Laser)") { } }
    public class COO_PMCCM : COO_Report_Layout { public COO_PMCCM() : base("Certificate of Origin - Penang Malay Chamber of Commerce Malaysia") { } }
    public class COO_PMCCM_Laser : COO_Report_Layout { public COO_PMCCM_Laser() : base("Certificate of Origin - Penang Malay Chamber of Commerce Malaysia (Laser)") { } }
    public class COO_FMM : COO_Report_Layout { public COO_FMM() : base("Certificate of Origin - Federation of Malaysian Manufacturers") { } }
    public class COO_FMM_Laser : COO_Report_Layout { public COO_FMM_Laser() : base("Certificate of Origin - Federation of Malaysian Manufacturers (Laser)") { } }
    /// <summary>
    /// The bill of lading reports use the same certificate captions and COO_HEADER columns, under a
    /// different title.
    /// </summary>
    public class COO_OBL : COO_Report_Layout { public COO_OBL() : base("Ocean Bill of Lading") { } }
    public class COO_OBL_Laser : COO_Report_Layout { public COO_OBL_Laser() : base("Ocean Bill of Lading (Laser)") { } }
    /// <summary>
    /// This form has no A4 or Laser counterpart in this set.
    /// </summary>
    public class COO_FORM_MPCEPA : COO_Report_Layout { public COO_FORM_MPCEPA() : base("Certificate of Origin - FORM MPCEPA") { } }
}
