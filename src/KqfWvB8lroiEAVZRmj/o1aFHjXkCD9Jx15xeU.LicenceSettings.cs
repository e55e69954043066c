/*
 * Fills fields with values read from three configuration sections, all reached through the
 * argument e. Each entry is looked up by a key that lHMSPqtidu returns for a number. A single
 * local holds whichever section is current: the first two sections come from cBPgQ4ccl3karDjY3P5
 * and the third from indexing a ConfigSectionCollection, so the reads must stay grouped in that
 * order. Most entries are read inside a try block that tests for a value, converts it to a bool,
 * int, string or DateTime, and otherwise stores a default. A few reads have no guard, and their
 * failure ends the method with the later fields unassigned.
 */
using System;

namespace KqfWvB8lroiEAVZRmj {
    internal sealed partial class o1aFHjXkCD9Jx15xeU {
        internal sealed partial class Xef4A8C1E6SK5wxFmHh {

            /// <summary>
            /// Reads every setting in one pass, and the only use of e is obtaining the section
            /// source through uZtIK6c5qXuuP26Lvsj. NoInlining stops the JIT from inlining this
            /// method into its callers. If an unguarded read throws, the object is left partly
            /// filled: fields assigned before that point hold new values and fields after it keep
            /// what they held before the call.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void KPjAdtyWYl(o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc e) {
                Security.Rsa.RsaInterop.ConfigSection license;
                string[] pairs;
                // These six locals hold the year, month and day text cut from two stamp entries
                // near the end, and they are assigned only inside those try blocks.
                string firstYear, firstMonth, firstDay;
                string secondYear, secondMonth, secondDay;

                // The explicit cast throws InvalidCastException if cBPgQ4ccl3karDjY3P5 returns
                // another type, and nothing here catches it. If the result is null, the cast
                // passes but the GetValue call on the next line throws NullReferenceException, so
                // no field gets assigned.
                license = (Security.Rsa.RsaInterop.ConfigSection)cBPgQ4ccl3karDjY3P5(uZtIK6c5qXuuP26Lvsj(e), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(33502));
                // This first flag has no try block and no presence test, so any exception from
                // GetValue or wCfhyscgtLygEcINxwD leaves the method before any field below is set.
                TYNAhyoD0W = wCfhyscgtLygEcINxwD(license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(33538)));

                try {
                    // This block shows the pattern most blocks below follow. The entry is fetched
                    // once to test for null and again to convert it, and the catch repeats the
                    // default from the else branch. An absent entry and an entry that fails to
                    // convert therefore end the same way, and here Uf8Ap9Y30U is false in both
                    // cases.
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(33706)) != null)
                        Uf8Ap9Y30U = wCfhyscgtLygEcINxwD(license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(33706)));
                    else
                        Uf8Ap9Y30U = false;
                }
                catch {
                    Uf8Ap9Y30U = false;
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(33738)) != null)
                        m8IAzt5Tjm = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(33738)));
                    else
                        m8IAzt5Tjm = false;
                }
                catch {
                    m8IAzt5Tjm = false;
                }
                try {
                    // This flag goes through bool.Parse rather than wCfhyscgtLygEcINxwD.
                    // bool.Parse accepts only "true" or "false" in any letter case, with
                    // surrounding white space. Text such as "1" or "yes" throws FormatException,
                    // and a non-string value throws in the cast. Either way the catch sets true,
                    // the same result as an absent entry.
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(33600)) != null)
                        dbnAWd2FYq = bool.Parse((string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(33600)));
                    else
                        dbnAWd2FYq = true;
                }
                catch {
                    dbnAWd2FYq = true;
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(33656)) != null)
                        z45A2SsAUl = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(33656)));
                    else
                        z45A2SsAUl = false;
                }
                catch {
                    z45A2SsAUl = false;
                }
                // kY7ORFiyfU is cleared on every call, whatever the sections hold, and no entry is
                // read for it.
                kY7ORFiyfU = "";
                try {
                    // String entries are cast, not converted. A non-string value throws
                    // InvalidCastException, and the catch turns that into the empty string, the
                    // same value an absent entry gives.
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(33814)) != null)
                        UQhOVpGD6L = (string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(33814));
                    else
                        UQhOVpGD6L = "";
                }
                catch {
                    UQhOVpGD6L = "";
                }
                try {
                    // v9eOB8BIOb takes the GetValue result directly, with no cast. Both an absent
                    // entry and a failing read give the empty string.
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(33834)) != null)
                        v9eOB8BIOb = license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(33834));
                    else
                        v9eOB8BIOb = "";
                }
                catch {
                    v9eOB8BIOb = "";
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(33854)) != null)
                        kjiO9KwyxX = (string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(33854));
                    else
                        kjiO9KwyxX = "";
                }
                catch {
                    kjiO9KwyxX = "";
                }

                // This flag and the next have no try block. An absent entry sets false, but an
                // exception from the lookup or from wCfhyscgtLygEcINxwD ends the method, leaving
                // every later field with its earlier value.
                if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34030)) != null)
                    qW0OMkoBLL = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34030)));
                else
                    qW0OMkoBLL = false;

                if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34072)) != null)
                    aHDOlBsgXe = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34072)));
                else
                    aHDOlBsgXe = false;

                // The catch is empty, so a failed read leaves TP4OxmLk7m with whatever it held
                // before this call, and only a clean absence sets true. LeJOSkepEx, EmuOvmf4ma,
                // jWMO3xSYwL and yyHO1VBeE3 below keep the same rule.
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34112)) != null)
                        TP4OxmLk7m = wCfhyscgtLygEcINxwD(license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34112)));
                    else
                        TP4OxmLk7m = true;
                }
                catch {
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34156)) != null)
                        LeJOSkepEx = wCfhyscgtLygEcINxwD(license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34156)));
                    else
                        LeJOSkepEx = false;
                }
                catch {
                }
                try {
                    // Defaults differ from flag to flag: cO2OHZWrc0 falls back to false, while
                    // EmuOvmf4ma and GINOfJg7rD next to it fall back to true. A block copied for a
                    // new flag needs its own default checked in both the else branch and the
                    // catch.
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34194)) != null)
                        cO2OHZWrc0 = wCfhyscgtLygEcINxwD(license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34194)));
                    else
                        cO2OHZWrc0 = false;
                }
                catch {
                    cO2OHZWrc0 = false;
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34268)) != null)
                        EmuOvmf4ma = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34268)));
                    else
                        EmuOvmf4ma = true;
                }
                catch {
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34318)) != null)
                        JQpOsb6fAD = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34318)));
                    else
                        JQpOsb6fAD = false;
                }
                catch {
                    JQpOsb6fAD = false;
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34356)) != null)
                        GINOfJg7rD = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34356)));
                    else
                        GINOfJg7rD = true;
                }
                catch {
                    GINOfJg7rD = true;
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34402)) != null)
                        YTlOq6Rn8l = wCfhyscgtLygEcINxwD(license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34402)));
                    else
                        YTlOq6Rn8l = false;
                }
                catch {
                    YTlOq6Rn8l = false;
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34438)) != null)
                        fmBObA55y0 = wCfhyscgtLygEcINxwD(license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34438)));
                    else
                        fmBObA55y0 = false;
                }
                catch {
                    fmBObA55y0 = false;
                }
                try {
                    // The presence test here uses GetValue, while the conversion reads through
                    // CiTH21cImA0GfiYRE6r. Both calls repeat the same key number, so changing the
                    // key means changing every occurrence in the block.
                    if (license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34476)) != null)
                        DGqOAhRnep = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34476)));
                    else
                        DGqOAhRnep = false;
                }
                catch {
                    DGqOAhRnep = false;
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34522)) != null)
                        vbeOOc2nkS = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34522)));
                    else
                        vbeOOc2nkS = false;
                }
                catch {
                    vbeOOc2nkS = false;
                }
                try {
                    // Strict parsing again, but with a false fallback. "True" or "TRUE" gives
                    // true, while text such as "on" reaches the catch and gives false.
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34560)) != null)
                        AIhODAw1w6 = bool.Parse((string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34560)));
                    else
                        AIhODAw1w6 = false;
                }
                catch {
                    AIhODAw1w6 = false;
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34596)) != null)
                        Tg6ONX00I5 = bool.Parse((string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34596)));
                    else
                        Tg6ONX00I5 = false;
                }
                catch {
                    Tg6ONX00I5 = false;
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34638)) != null)
                        wKmOnL0pOH = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34638)));
                    else
                        wKmOnL0pOH = false;
                }
                catch {
                    wKmOnL0pOH = false;
                }
                try {
                    if (license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34676)) != null)
                        lZoOCS52Xs = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34676)));
                    else
                        lZoOCS52Xs = false;
                }
                catch {
                    lZoOCS52Xs = false;
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34708)) != null)
                        YZ0OXePLsn = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34708)));
                    else
                        YZ0OXePLsn = true;
                }
                catch {
                    YZ0OXePLsn = true;
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34740)) != null)
                        EurOU1F8nr = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34740)));
                    else
                        EurOU1F8nr = true;
                }
                catch {
                    EurOU1F8nr = true;
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34816)) != null)
                        KSAOKg9ZKw = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34816)));
                    else
                        KSAOKg9ZKw = false;
                }
                catch {
                    KSAOKg9ZKw = false;
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34880)) != null)
                        ftIOagAUy6 = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34880)));
                    else
                        ftIOagAUy6 = false;
                }
                catch {
                    ftIOagAUy6 = false;
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34930)) != null)
                        i9POQDHGcM = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34930)));
                    else
                        i9POQDHGcM = false;
                }
                catch {
                    i9POQDHGcM = false;
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34994)) != null)
                        IOtOLMWjoS = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(34994)));
                    else
                        IOtOLMWjoS = false;
                }
                catch {
                    IOtOLMWjoS = false;
                }
                try {
                    // Both the presence test and the conversion use GetValue here. The absent and
                    // failing cases still give false.
                    if (license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(35058)) != null)
                        ugGOTTVG0U = wCfhyscgtLygEcINxwD(license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(35058)));
                    else
                        ugGOTTVG0U = false;
                }
                catch {
                    ugGOTTVG0U = false;
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(35128)) != null)
                        aLGOwhjVEO = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(35128)));
                    else
                        aLGOwhjVEO = false;
                }
                catch {
                    aLGOwhjVEO = false;
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(35186)) != null)
                        aA9OmDp4F9 = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(35186)));
                    else
                        aA9OmDp4F9 = true;
                }
                catch {
                    aA9OmDp4F9 = true;
                }
                try {
                    // mnpOji6Nhs uses bool.Parse like AIhODAw1w6 and Tg6ONX00I5 above, with false
                    // for any text bool.Parse rejects.
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(35232)) != null)
                        mnpOji6Nhs = bool.Parse((string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(35232)));
                    else
                        mnpOji6Nhs = false;
                }
                catch {
                    mnpOji6Nhs = false;
                }
                try {
                    // pnqZ4mcwZxxSu2rAO9r produces the int stored in rRmO7fvWA1. When the entry is
                    // absent or the conversion throws, the value is 9.
                    if (license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(35300)) != null)
                        rRmO7fvWA1 = pnqZ4mcwZxxSu2rAO9r(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(35300)));
                    else
                        rRmO7fvWA1 = 9;
                }
                catch {
                    rRmO7fvWA1 = 9;
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(35380)) != null)
                        GViOt4lpEN = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(35380)));
                    else
                        GViOt4lpEN = false;
                }
                catch {
                    GViOt4lpEN = false;
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(35476)) != null)
                        W8iO81cDiy = wCfhyscgtLygEcINxwD(license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(35476)));
                    else
                        W8iO81cDiy = false;
                }
                catch {
                    W8iO81cDiy = false;
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(35562)) != null)
                        YavO0xM2ZC = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(35562)));
                    else
                        YavO0xM2ZC = true;
                }
                catch {
                    YavO0xM2ZC = true;
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(35614)) != null)
                        jWMO3xSYwL = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(35614)));
                    else
                        jWMO3xSYwL = true;
                }
                catch {
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(35666)) != null)
                        yyHO1VBeE3 = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(35666)));
                    else
                        yyHO1VBeE3 = true;
                }
                catch {
                }

                // Like the two unguarded flags above, an absent entry gives true here, but any
                // exception ends the method.
                if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(35872)) != null)
                    aZKOZoZJX6 = wCfhyscgtLygEcINxwD(license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(35872)));
                else
                    aZKOZoZJX6 = true;

                // The next three reads have no try block and no null replacement. When the lookup
                // returns null, the cast keeps null in DhxO4sUvsS or DyMOkIYfdy, unlike the
                // guarded string reads, which store the empty string.
                vmAOu4IEMZ = license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(35964));
                DhxO4sUvsS = (string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36034));
                DyMOkIYfdy = (string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36114));

                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36154)) != null)
                        VyAOP87vFu = (string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36154));
                    else
                        VyAOP87vFu = "";
                }
                catch {
                    VyAOP87vFu = "";
                }
                try {
                    // This reads once and then replaces null. The result matches the
                    // test-then-read pattern with one lookup fewer. A non-string value throws in
                    // the cast, and the catch stores the empty string.
                    C4SOdbYbCi = (string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36088));
                    if (C4SOdbYbCi == null)
                        C4SOdbYbCi = "";
                }
                catch {
                    C4SOdbYbCi = "";
                }
                try {
                    if (license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36550)) != null)
                        cxmOJGimLB = (string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36550));
                    else
                        cxmOJGimLB = "";
                }
                catch {
                    cxmOJGimLB = "";
                }
                // MBaOyAqDVZ is read without a guard. A null result stays null, and a failed cast
                // ends the method.
                MBaOyAqDVZ = (string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36194));

                try {
                    HyTOGxH6PQ = (string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36262));
                    if (HyTOGxH6PQ == null)
                        HyTOGxH6PQ = "";
                }
                catch {
                    HyTOGxH6PQ = "";
                }
                try {
                    gQwOFFrLfQ = (string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36312));
                    if (gQwOFFrLfQ == null)
                        gQwOFFrLfQ = "";
                }
                catch {
                    gQwOFFrLfQ = "";
                }
                // JJKOgF8HkF is unguarded, so an exception from the lookup or the conversion
                // propagates out of the method.
                JJKOgF8HkF = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36386)));

                // mbhOEJ2mR4 is assigned only when the entry is present and non-empty, and
                // otherwise it keeps its earlier value. Text that bool.Parse rejects throws
                // FormatException, which is not caught here.
                if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36446)) != null
                    && ((string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36446))).Length > 0)
                    mbhOEJ2mR4 = bool.Parse((string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36446)));

                // The value for this key goes, along with ajLOcTOZ7y, to aapOGbcxn0uFQmPPI8T
                // instead of into a field of its own, and no presence test guards it.
                aapOGbcxn0uFQmPPI8T(ajLOcTOZ7y, CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36486)));
                x3JOiHODE4 = (string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36508));

                // This one entry carries a list of key and value parts. jytRgncj0WjP96YPZu5 breaks
                // it into a string array using '|' as the separator character.
                string pairList = license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36616));
                pairs = (string[])jytRgncj0WjP96YPZu5(pairList, new char[] { '|' });
                // Parts are taken two at a time: element index*2 is the first of a pair and
                // index*2+1 the second. With five parts the loop runs twice, using elements 0 and
                // 1, then 2 and 3. Integer division drops element 4, so a trailing unpaired part
                // is ignored.
                for (int index = 0; index < pairs.Length / 2; index++) {
                    // Both parts of a pair go through the same two nested sKPlHJc1SFtX5LuCCNn
                    // calls, with the same string arguments, before the pair is passed together
                    // with tfeDgK4xZI to nO1D8BcBy2Id8T60PN0.
                    nO1D8BcBy2Id8T60PN0(tfeDgK4xZI,
                        sKPlHJc1SFtX5LuCCNn(sKPlHJc1SFtX5LuCCNn(pairs[index * 2], je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36578), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(972)), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36594), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(30336)),
                        sKPlHJc1SFtX5LuCCNn(sKPlHJc1SFtX5LuCCNn(pairs[index * 2 + 1], je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36578), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(972)), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36594), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(30336)));
                }

                // FCPD8VYGK1 is the last read from the first section and is unguarded. It must
                // stay before the reassignment below, which makes every later lookup use the
                // second section.
                FCPD8VYGK1 = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36674)));

                // Switches to the second section. The variable is reused, so every read below
                // refers to this section until the third section is fetched.
                license = (Security.Rsa.RsaInterop.ConfigSection)cBPgQ4ccl3karDjY3P5(uZtIK6c5qXuuP26Lvsj(e), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36738));
                // This is the first read from the second section. An absent or failing entry gives
                // true.
                try {
                    if (license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38256)) != null)
                        xNLDqwMDkH = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38256)));
                    else
                        xNLDqwMDkH = true;
                }
                catch {
                    xNLDqwMDkH = true;
                }
                try {
                    // There is no else branch, so an absent entry leaves S8GOW9WmPX as it was
                    // before the call. Only a failed lookup or cast stores the empty string.
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38330)) != null)
                        S8GOW9WmPX = (string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38330));
                }
                catch {
                    S8GOW9WmPX = "";
                }
                // KZTOoigul6 is unguarded, and an exception here ends the method before the
                // fallback flags are set.
                KZTOoigul6 = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36768)));
                // zxfO52Q1Lm is the fallback for the three flags that follow. It is copied into
                // them first so they hold it even when their own reads fail. This must stay before
                // the blocks that read those three flags.
                zxfO52Q1Lm = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36972)));
                grfDDBiJU6 = zxfO52Q1Lm;
                Q4MDNT7cvh = zxfO52Q1Lm;
                mRYDO6sKCX = zxfO52Q1Lm;

                // Worked case: if zxfO52Q1Lm is true and the entry for grfDDBiJU6 is absent,
                // grfDDBiJU6 ends true. If the entry is present and converts to false, its own
                // value wins over zxfO52Q1Lm.
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37102)) != null)
                        grfDDBiJU6 = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37102)));
                    else
                        grfDDBiJU6 = zxfO52Q1Lm;
                }
                catch {
                    grfDDBiJU6 = zxfO52Q1Lm;
                }
                try {
                    // wP4OIObqAi sits between the three fallback flags but uses its own fixed
                    // default of true, not zxfO52Q1Lm.
                    if (license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36818)) != null)
                        wP4OIObqAi = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36818)));
                    else
                        wP4OIObqAi = true;
                }
                catch {
                    wP4OIObqAi = true;
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37166)) != null)
                        Q4MDNT7cvh = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37166)));
                    else
                        Q4MDNT7cvh = zxfO52Q1Lm;
                }
                catch {
                    Q4MDNT7cvh = zxfO52Q1Lm;
                }
                try {
                    // As with the other two fallback flags, both the else branch and the catch
                    // assign zxfO52Q1Lm again, so the result does not depend on the earlier copy
                    // alone.
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37034)) != null)
                        mRYDO6sKCX = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37034)));
                    else
                        mRYDO6sKCX = zxfO52Q1Lm;
                }
                catch {
                    mRYDO6sKCX = zxfO52Q1Lm;
                }
                try {
                    // tNMOekb4pu defaults to true when its entry is absent or cannot be converted.
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37232)) != null)
                        tNMOekb4pu = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37232)));
                    else
                        tNMOekb4pu = true;
                }
                catch {
                    tNMOekb4pu = true;
                }

                // bool.Parse runs outside any try block. An absent entry gives true, but any other
                // text than true or false throws FormatException out of the method.
                if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36868)) != null)
                    oWkOY8UPjl = bool.Parse((string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36868)));
                else
                    oWkOY8UPjl = true;

                try {
                    // p5rO6vDKp1 also defaults to true in both the absent and the failing case.
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36920)) != null)
                        p5rO6vDKp1 = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(36920)));
                    else
                        p5rO6vDKp1 = true;
                }
                catch {
                    p5rO6vDKp1 = true;
                }

                // v4xOreXBgv is kept under two entries. The second one decides when it is present;
                // when it is absent, the first one's value stays.
                if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37576)) != null)
                    v4xOreXBgv = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37576)));
                else
                    v4xOreXBgv = false;

                // Trace: if the first entry converts to true and this one is absent, the else-if
                // test finds the first entry present, so true stays. If both are absent, false is
                // set twice. If this entry is present, its value alone decides.
                if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37318)) != null)
                    v4xOreXBgv = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37318)));
                else if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37576)) == null)
                    v4xOreXBgv = false;

                // fOIO24dxFS is reset to false on every call without reading any entry.
                fOIO24dxFS = false;

                // This flag and the next two are unguarded. An absent entry gives false, and any
                // exception ends the method.
                if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38630)) != null)
                    fTjDt441kB = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38630)));
                else
                    fTjDt441kB = false;

                if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38834)) != null)
                    XbbDFCXedY = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38834)));
                else
                    XbbDFCXedY = false;

                if (license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38680)) != null)
                    cMrDMrrfJV = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38680)));
                else
                    cMrDMrrfJV = false;

                try {
                    // The entry is converted to type HbwYVQCayjX3fVWI2m4 by passing
                    // typeof(...).TypeHandle through WUUj1AceUI64t4rdXD2 and handing the result to
                    // Owgaw6cTMetKLR8fCMX with the value. With no else branch and an empty catch,
                    // RIWDlVWNOb keeps its earlier value when the entry is absent or cannot be
                    // converted.
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38734)) != null)
                        RIWDlVWNOb = (gjtF2bCkQDEXEpwQ2Tu.HbwYVQCayjX3fVWI2m4)Owgaw6cTMetKLR8fCMX(WUUj1AceUI64t4rdXD2(typeof(gjtF2bCkQDEXEpwQ2Tu.HbwYVQCayjX3fVWI2m4).TypeHandle), CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38734)));
                }
                catch {
                }
                // H6ODxMYlia is read without a guard, like KZTOoigul6 above.
                H6ODxMYlia = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37678)));

                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37420)) != null)
                        a8fOp7C54x = wCfhyscgtLygEcINxwD(license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37420)));
                    else
                        a8fOp7C54x = false;
                }
                catch {
                    a8fOp7C54x = false;
                }
                try {
                    // X27OzqEK2R is parsed strictly. Text other than true or false, and an absent
                    // entry, both give true.
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37458)) != null)
                        X27OzqEK2R = bool.Parse((string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37458)));
                    else
                        X27OzqEK2R = true;
                }
                catch {
                    X27OzqEK2R = true;
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37496)) != null)
                        RobDRC8Wxw = wCfhyscgtLygEcINxwD(license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37496)));
                    else
                        RobDRC8Wxw = true;
                }
                catch {
                    RobDRC8Wxw = true;
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37538)) != null)
                        XJ1DVmvWEc = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37538)));
                    else
                        XJ1DVmvWEc = true;
                }
                catch {
                    XJ1DVmvWEc = true;
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37726)) != null)
                        XV3DBFEB8Z = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37726)));
                    else
                        XV3DBFEB8Z = false;
                }
                catch {
                    XV3DBFEB8Z = false;
                }
                try {
                    if (license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37782)) != null)
                        dGXD9OoNpH = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37782)));
                    else
                        dGXD9OoNpH = false;
                }
                catch {
                    dGXD9OoNpH = false;
                }
                try {
                    if (license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38416)) != null)
                        t6GDwpbRkU = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38416)));
                    else
                        t6GDwpbRkU = false;
                }
                catch {
                    t6GDwpbRkU = false;
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38478)) != null)
                        dIkDmebeGj = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38478)));
                    else
                        dIkDmebeGj = true;
                }
                catch {
                    dIkDmebeGj = true;
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38550)) != null)
                        hv3D7wHD4f = wCfhyscgtLygEcINxwD(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38550)));
                    else
                        hv3D7wHD4f = false;
                }
                catch {
                    hv3D7wHD4f = false;
                }

                // The result of KYLgAtcuvoP0RSM7DBk on the entry and a second key-derived string
                // selects the member. A true result gives Trial_Days, and false gives
                // Runtime_Minutes, so no third member of HbwYVQCayjX3fVWI2m4 can result here.
                if (KYLgAtcuvoP0RSM7DBk(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37856)), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(39830)))
                    enFDSuiUQh = gjtF2bCkQDEXEpwQ2Tu.HbwYVQCayjX3fVWI2m4.Trial_Days;
                else
                    enFDSuiUQh = gjtF2bCkQDEXEpwQ2Tu.HbwYVQCayjX3fVWI2m4.Runtime_Minutes;

                // Convert.ToInt32 on a null string returns 0, so an absent entry gives UTODHPRLtF
                // zero. Non-numeric text throws FormatException, and a number outside the int
                // range throws OverflowException. Neither is caught.
                UTODHPRLtF = Convert.ToInt32((string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37900)));

                try {
                    // This int read and the next four (crJDvaGmKQ, t7DD3GDAkQ, UaLDsKDCwa,
                    // UcfDf5gGKH) have no default. An absent or failing entry leaves the field
                    // unchanged. VKIDuFVxad is the one that falls back to -1.
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38784)) != null)
                        aTNDKZJavZ = pnqZ4mcwZxxSu2rAO9r(license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38784)));
                }
                catch {
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37944)) != null)
                        crJDvaGmKQ = pnqZ4mcwZxxSu2rAO9r(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37944)));
                }
                catch {
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37986)) != null)
                        t7DD3GDAkQ = pnqZ4mcwZxxSu2rAO9r(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(37986)));
                }
                catch {
                }
                try {
                    // VKIDuFVxad becomes -1 when its entry is absent or pnqZ4mcwZxxSu2rAO9r
                    // throws.
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38038)) != null)
                        VKIDuFVxad = pnqZ4mcwZxxSu2rAO9r(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38038)));
                    else
                        VKIDuFVxad = -1;
                }
                catch {
                    VKIDuFVxad = -1;
                }
                try {
                    if (license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38106)) != null)
                        UaLDsKDCwa = pnqZ4mcwZxxSu2rAO9r(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38106)));
                }
                catch {
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38154)) != null)
                        UcfDf5gGKH = pnqZ4mcwZxxSu2rAO9r(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38154)));
                }
                catch {
                }
                try {
                    // The stamp is cut at offsets 0, 4 and 6 with lengths 4, 2 and 2, giving year,
                    // month and day from the first eight characters. Nothing is assigned when the
                    // entry is absent.
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38212)) != null) {
                        firstYear = (string)zKbsmdcsuNJldUn85HA(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38212)), 0, 4);
                        firstMonth = (string)zKbsmdcsuNJldUn85HA(license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38212)), 4, 2);
                        firstDay = (string)zKbsmdcsuNJldUn85HA(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38212)), 6, 2);
                        // The month goes through Convert.ToInt32, while the year and day use
                        // pnqZ4mcwZxxSu2rAO9r. The DateTime constructor throws
                        // ArgumentOutOfRangeException for a month such as 13 or a day past the
                        // month's end, such as 31 in a 30-day month. The empty catch then leaves
                        // eHqOhWc4CL unchanged.
                        eHqOhWc4CL = new DateTime(pnqZ4mcwZxxSu2rAO9r(firstYear), Convert.ToInt32(firstMonth), pnqZ4mcwZxxSu2rAO9r(firstDay));
                    }
                }
                catch {
                }
                try {
                    if (CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38898)) != null) {
                        secondYear = (string)zKbsmdcsuNJldUn85HA(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38898)), 0, 4);
                        // Here the month is taken with string.Substring directly. It throws
                        // ArgumentOutOfRangeException if the text is shorter than six characters,
                        // and the catch below absorbs that.
                        secondMonth = ((string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38898))).Substring(4, 2);
                        secondDay = (string)zKbsmdcsuNJldUn85HA(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38898)), 6, 2);
                        // All three parts go through pnqZ4mcwZxxSu2rAO9r. An invalid combination
                        // makes the constructor throw, and E9UDGJv6Rg then keeps its earlier
                        // value.
                        E9UDGJv6Rg = new DateTime(pnqZ4mcwZxxSu2rAO9r(secondYear), pnqZ4mcwZxxSu2rAO9r(secondMonth), pnqZ4mcwZxxSu2rAO9r(secondDay));
                    }
                }
                catch {
                }

                // The third section is fetched through a different call on the cast object rather
                // than the helper used for the first two sections. The cast fails if the object is
                // not of that type, and nothing here catches it.
                license = ((Security.Rsa.RsaInterop.ConfigSectionCollection)uZtIK6c5qXuuP26Lvsj(e))[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38948)];
                // T0sDbWpyKS is unguarded. If the indexer returns null for the key, this GetValue
                // call throws NullReferenceException out of the method.
                T0sDbWpyKS = license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(38966));

                try {
                    // When the entry is null or unreadable, EfPDy00rCu falls back to the string
                    // returned by lHMSPqtidu(33450), not to the empty string.
                    EfPDy00rCu = (string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(39534));
                    if (EfPDy00rCu == null)
                        EfPDy00rCu = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(33450);
                }
                catch {
                    EfPDy00rCu = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(33450);
                }
                try {
                    eoNDAxGt4E = (string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(39000));
                    if (eoNDAxGt4E == null)
                        eoNDAxGt4E = "";
                }
                catch {
                    eoNDAxGt4E = "";
                }
                // Tt8DnwW1yG and QbbDCgB4PN are read without a guard, so null results stay null
                // and failures end the method.
                Tt8DnwW1yG = license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(39042));
                QbbDCgB4PN = (string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(39092));

                try {
                    // ToString is called on the lookup result, so an absent entry throws
                    // NullReferenceException. The empty catch then leaves Pj5DXFv8ji unchanged,
                    // and so does a result that BEJBvecynZy43aQGLia does not rate above zero.
                    if (BEJBvecynZy43aQGLia(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(39132)).ToString()) > 0)
                        Pj5DXFv8ji = (string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(39132));
                }
                catch {
                }
                // This is read first because the fallback in the next block uses it.
                au3DUh42NG = (string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(39254));
                try {
                    // An absent entry throws in ToString, and the catch copies au3DUh42NG. When
                    // the call completes but does not yield more than zero, h4nDaQlP5L keeps its
                    // earlier value rather than taking that fallback.
                    if (BEJBvecynZy43aQGLia(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(39306)).ToString()) > 0)
                        h4nDaQlP5L = (string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(39306));
                }
                catch {
                    h4nDaQlP5L = au3DUh42NG;
                }
                try {
                    // vkgDQo6tZX follows the Pj5DXFv8ji rule: it is set only when the test yields
                    // more than zero, and it is left unchanged otherwise.
                    if (BEJBvecynZy43aQGLia(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(39354)).ToString()) > 0)
                        vkgDQo6tZX = (string)CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(39354));
                }
                catch {
                }
                // EThDL543ho is the result of HoOjMGcKsaXtXtaiphb on the entry, with no guard.
                EThDL543ho = HoOjMGcKsaXtXtaiphb(CiTH21cImA0GfiYRE6r(license, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(39418)));
                // a4LDTQnW1O comes from o1aFHjXkCD9Jx15xeU.MachineCode.ColorFromHtml applied to
                // the entry. As the last statement, an exception here still reaches the caller,
                // but every other field has already been assigned.
                a4LDTQnW1O = o1aFHjXkCD9Jx15xeU.MachineCode.ColorFromHtml(license.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(39478)));
            }
        }
    }
}
