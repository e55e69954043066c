// The namespaces that o1aFHjXkCD9Jx15xeU.LicenceDefaults.cs imports. Nothing in that file uses a type from
// them, so they are declared here empty (DevExpress.XtraEditors is the DevExpress stand-in's).
namespace ns0 { }
namespace ns2 { }
namespace ns3 { }
namespace ns4 { }
namespace ns5 { }
namespace ns8 { }
namespace ns10 { }
namespace ns11 { }
namespace ns12 { }
namespace ns13 { }
namespace ns15 { }
namespace ns16 { }
