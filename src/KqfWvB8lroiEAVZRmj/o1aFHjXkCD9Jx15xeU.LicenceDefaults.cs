/*
 * Gives a nested settings object its starting values and lets it clear a held key. The constructor
 * first calls InitializeRuntime and then assigns each field in turn. Most switches start true and
 * most text starts empty, while a few texts come from lHMSPqtidu with fixed numbers. Counters, two
 * colours, two timestamps, empty byte arrays and an empty Hashtable are set as well. Only after
 * all of this is the object handed to E0EpiKcMYl3tFVFPYGy, and ClearHolderKey later works on the
 * key holder built here.
 */
using System.Runtime.CompilerServices;
using System.Collections;
using System.Drawing;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
namespace KqfWvB8lroiEAVZRmj
{
	internal sealed partial class o1aFHjXkCD9Jx15xeU
	{
		internal sealed partial class Xef4A8C1E6SK5wxFmHh
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Xef4A8C1E6SK5wxFmHh()
			{
				// Comes ahead of every field assignment below.
				o1aFHjXkCD9Jx15xeU.Xef4A8C1E6SK5wxFmHh.InitializeRuntime();
				this.dbnAWd2FYq = true;
				this.Uf8Ap9Y30U = true;
				this.kY7ORFiyfU = "";
				this.UQhOVpGD6L = "";
				this.v9eOB8BIOb = "";
				this.kjiO9KwyxX = "";
				this.jWMO3xSYwL = true;
				this.vmAOu4IEMZ = "";
				this.EmuOvmf4ma = true;
				this.GINOfJg7rD = true;
				this.fmBObA55y0 = true;
				this.YZ0OXePLsn = true;
				this.EurOU1F8nr = true;
				this.aA9OmDp4F9 = true;
				this.rRmO7fvWA1 = 9;
				this.yyHO1VBeE3 = true;
				this.MBaOyAqDVZ = "";
				this.gQwOFFrLfQ = "";
				this.HyTOGxH6PQ = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(31292);
				this.YavO0xM2ZC = true;
				this.aZKOZoZJX6 = true;
				this.mbhOEJ2mR4 = true;
				// Built here so the key holder exists from the start; ClearHolderKey still checks it
				// for null.
				this.ajLOcTOZ7y = new o1aFHjXkCD9Jx15xeU.DjX4edi7JttgQxg02I();
				this.x3JOiHODE4 = "";
				this.DhxO4sUvsS = "";
				this.C4SOdbYbCi = "";
				this.DyMOkIYfdy = "";
				this.VyAOP87vFu = "";
				this.cxmOJGimLB = "";
				this.oWkOY8UPjl = true;
				this.p5rO6vDKp1 = true;
				this.wP4OIObqAi = true;
				this.zxfO52Q1Lm = true;
				this.tNMOekb4pu = true;
				// GetNow is called again for E9UDGJv6Rg, so the two timestamps may differ by the
				// time spent between the calls.
				this.eHqOhWc4CL = o1aFHjXkCD9Jx15xeU.Xef4A8C1E6SK5wxFmHh.GetNow();
				this.S8GOW9WmPX = "";
				this.X27OzqEK2R = true;
				this.RobDRC8Wxw = true;
				this.XJ1DVmvWEc = true;
				this.t7DD3GDAkQ = 5;
				// Starts at -1, the one negative number among these defaults, beside the counts 5,
				// 14, 10, 10 and 5.
				this.VKIDuFVxad = -1;
				this.UTODHPRLtF = 14;
				this.crJDvaGmKQ = 10;
				this.UaLDsKDCwa = 10;
				this.UcfDf5gGKH = 5;
				this.xNLDqwMDkH = true;
				this.T0sDbWpyKS = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(31414);
				this.eoNDAxGt4E = "";
				this.mRYDO6sKCX = true;
				this.grfDDBiJU6 = true;
				this.Q4MDNT7cvh = true;
				this.Tt8DnwW1yG = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(31440);
				this.QbbDCgB4PN = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(31624);
				this.Pj5DXFv8ji = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(32268);
				this.au3DUh42NG = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(32538);
				this.h4nDaQlP5L = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(32882);
				this.vkgDQo6tZX = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(33276);
				this.EThDL543ho = o1aFHjXkCD9Jx15xeU.Xef4A8C1E6SK5wxFmHh.GetWhite();
				this.a4LDTQnW1O = Color.FromArgb(157, 211, 252);
				this.dIkDmebeGj = true;
				// Starts as a zero-length array rather than null.
				this.zWZDjrG33W = new byte[0];
				this.PBjD1EUY3d = new o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc();
				this.EfPDy00rCu = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(33450);
				this.E9UDGJv6Rg = o1aFHjXkCD9Jx15xeU.Xef4A8C1E6SK5wxFmHh.GetNow();
				this.aTNDKZJavZ = 1;
				this.tfeDgK4xZI = new Hashtable();
				this.DsdD01WJvc = new byte[0];
				// Called last, so it receives the object with every default above already in
				// place.
				o1aFHjXkCD9Jx15xeU.Xef4A8C1E6SK5wxFmHh.E0EpiKcMYl3tFVFPYGy(this);
			}

			/// <summary>
			/// Clears the key of the key holder (AsymmetricAlgorithm.Clear).
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ClearHolderKey()
			{
				// Both the key holder and its key must be non-null; otherwise the call
				// does nothing.
				if (this.ajLOcTOZ7y != null && LM2L34cPB9WM4hOySSP(this.ajLOcTOZ7y) != null)
				{
					// LM2L34cPB9WM4hOySSP is called again here instead of reusing the earlier
					// result, so the key passed on is whatever it returns at this point.
					LnC3hEca2GMLSvaTOC5(LM2L34cPB9WM4hOySSP(this.ajLOcTOZ7y));
				}
			}
		}
	}
}
