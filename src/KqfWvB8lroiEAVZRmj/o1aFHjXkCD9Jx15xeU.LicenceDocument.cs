namespace KqfWvB8lroiEAVZRmj
{
    using je96NnRXDFM06oxK2n;
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;

    internal sealed partial class o1aFHjXkCD9Jx15xeU
    {
        internal sealed partial class Xef4A8C1E6SK5wxFmHh
        {
            /// <summary>
            /// Builds and returns a new document from the current field values without changing
            /// them. The hexEncode and formatValue flags affect only the value stored under key
            /// 36486. NoInlining keeps the JIT from inlining this method into its callers.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc ToDocument(bool hexEncode, bool formatValue)
            {
                // The result starts empty and gets content only from the three AddToSections calls
                // further down, so an exception partway through leaves no partly filled document
                // for the caller.
                o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc result = new o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc();

                // Every pair added until the first AddToSections call goes into this first
                // section. The variable is later reused for the second and third sections, so each
                // section has to be appended before the variable is reassigned.
                Security.Rsa.RsaInterop.ConfigSection section = new Security.Rsa.RsaInterop.ConfigSection(da8dlKupEfgP1XXOpJ.lHMSPqtidu(33502));
                // Pairs are stored either directly through section.SetValue or through the
                // SetSectionValue helper, and the choice is made key by key. Moving a key from one
                // path to the other changes which code stores it, so keep each key on the path
                // shown.
                section.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(33538), TYNAhyoD0W.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(33600), dbnAWd2FYq.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(33656), z45A2SsAUl.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(33706), Uf8Ap9Y30U.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(33738), m8IAzt5Tjm.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(33778), kY7ORFiyfU.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(33814), UQhOVpGD6L.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(33834), v9eOB8BIOb.ToString(), "");
                section.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(33854), kjiO9KwyxX.ToString(), "");
                // The key is still written here, but always with an empty value, so the entry
                // exists in the section whatever state the object is in.
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(33882), "", "");
                section.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(33950), "", "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(34030), qW0OMkoBLL.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(34072), aHDOlBsgXe.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(34112), TP4OxmLk7m.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(34156), LeJOSkepEx.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(34194), cO2OHZWrc0.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(34268), EmuOvmf4ma.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(34318), JQpOsb6fAD.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(34356), GINOfJg7rD.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(34402), YTlOq6Rn8l.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(34438), fmBObA55y0.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(34476), DGqOAhRnep.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(34522), vbeOOc2nkS.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(34560), AIhODAw1w6.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(34596), Tg6ONX00I5.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(34638), wKmOnL0pOH.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(34676), lZoOCS52Xs.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(34708), YZ0OXePLsn.ToString(), "");
                section.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(34740), EurOU1F8nr.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(34816), KSAOKg9ZKw.ToString(), "");
                section.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(34880), ftIOagAUy6.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(34930), i9POQDHGcM.ToString(), "");
                section.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(34994), IOtOLMWjoS.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(35058), ugGOTTVG0U.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(35128), aLGOwhjVEO.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(35186), aA9OmDp4F9.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(35232), mnpOji6Nhs.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(35300), rRmO7fvWA1.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(35380), GViOt4lpEN.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(35476), W8iO81cDiy.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(35562), YavO0xM2ZC.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(35614), jWMO3xSYwL.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(35666), yyHO1VBeE3.ToString(), "");
                // Both the key and the value come from lHMSPqtidu, so this pair and the next one
                // hold fixed text that does not depend on any field.
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(35728), da8dlKupEfgP1XXOpJ.lHMSPqtidu(35790), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(35804), da8dlKupEfgP1XXOpJ.lHMSPqtidu(35860), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(35872), aZKOZoZJX6.ToString(), "");
                section.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(35964), vmAOu4IEMZ.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(36034), DhxO4sUvsS.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(36088), C4SOdbYbCi.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(36114), DyMOkIYfdy.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(36154), VyAOP87vFu.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(36194), MBaOyAqDVZ.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(36262), HyTOGxH6PQ.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(36312), gQwOFFrLfQ.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(36386), JJKOgF8HkF.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(36446), mbhOEJ2mR4.ToString(), "");

                // Exactly one of the three branches writes key 36486, so that key is present once
                // in every case. If both flags are true, hexEncode takes priority and formatValue
                // is ignored.
                if (hexEncode)
                {
                    string hex = "";
                    // GetHolderData is called again on every check of the loop condition. If it
                    // returns null, reading Length throws NullReferenceException. An empty array
                    // skips the loop and leaves hex empty, and hex is still written.
                    for (int index = 0; index < ((Array)GetHolderData(ajLOcTOZ7y)).Length; index++)
                    {
                        // Each byte is formatted with the format string obtained for 29508 and
                        // appended in array order. For a two-byte array [b0, b1], hex becomes the
                        // text of b0 followed by the text of b1.
                        hex = (string)ConcatText(hex, ((byte[])GetHolderData(ajLOcTOZ7y))[index].ToString(da8dlKupEfgP1XXOpJ.lHMSPqtidu(29508)));
                    }
                    // The finished text is written through SetSectionValue. The other two branches
                    // write the same key directly on the section.
                    SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(36486), hex.ToString(), "");
                }
                else if (formatValue)
                {
                    // This branch runs only when hexEncode is false and formatValue is true. The
                    // value goes through a helper instead of ToString and is added directly on the
                    // section, not through SetSectionValue.
                    section.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(36486), (string)GetHolderText(ajLOcTOZ7y), "");
                }
                else
                {
                    // With both flags false, the field's own ToString text is stored, not its byte
                    // contents.
                    section.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(36486), ajLOcTOZ7y.ToString(), "");
                }

                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(36508), x3JOiHODE4.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(36550), cxmOJGimLB.ToString(), "");

                // If the table has no entries, the loop never runs and text stays empty before the
                // final sKPlHJc1SFtX5LuCCNn step.
                string text = "";
                // Entries are appended in the order the enumerator returns them, so the order of
                // the joined text follows that enumerator.
                IDictionaryEnumerator enumerator = (IDictionaryEnumerator)GetTableEnumerator(tfeDgK4xZI);
                while (enumerator.MoveNext())
                {
                    // Each entry adds four pieces to the text built so far: key, separator, value,
                    // separator. The separator is the string obtained for 30336.
                    string[] parts = new string[5];
                    parts[0] = text;
                    // The key and the value go through the same two (old, new) argument pairs in
                    // the same order: first 972→36578, then 30336→36594. For the key, the second
                    // step is String.Replace, so any separator text inside the key is swapped for
                    // the 36594 text before the real separator is added after it.
                    parts[1] = ((string)sKPlHJc1SFtX5LuCCNn(GetEntryKey(enumerator).ToString(), da8dlKupEfgP1XXOpJ.lHMSPqtidu(972), da8dlKupEfgP1XXOpJ.lHMSPqtidu(36578))).Replace(da8dlKupEfgP1XXOpJ.lHMSPqtidu(30336), da8dlKupEfgP1XXOpJ.lHMSPqtidu(36594));
                    parts[2] = da8dlKupEfgP1XXOpJ.lHMSPqtidu(30336);
                    // The value uses the same pairs as the key, but with the tools swapped:
                    // String.Replace does the first step and sKPlHJc1SFtX5LuCCNn does the second.
                    parts[3] = (string)sKPlHJc1SFtX5LuCCNn(GetEntryValue(enumerator).ToString().Replace(da8dlKupEfgP1XXOpJ.lHMSPqtidu(972), da8dlKupEfgP1XXOpJ.lHMSPqtidu(36578)), da8dlKupEfgP1XXOpJ.lHMSPqtidu(30336), da8dlKupEfgP1XXOpJ.lHMSPqtidu(36594));
                    parts[4] = da8dlKupEfgP1XXOpJ.lHMSPqtidu(30336);
                    // ConcatAll joins all five parts, so text grows by one key/value group per
                    // entry.
                    text = (string)ConcatAll(parts);
                }
                // This is applied once to the whole joined text after the loop, not to each entry,
                // so it can act across group boundaries.
                text = (string)sKPlHJc1SFtX5LuCCNn(text, da8dlKupEfgP1XXOpJ.lHMSPqtidu(3478), da8dlKupEfgP1XXOpJ.lHMSPqtidu(36610));
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(36616), text, "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(36674), FCPD8VYGK1.ToString(), "");
                // Appends the first section to the collection that uZtIK6c5qXuuP26Lvsj returns for
                // result. The three sections are appended in this same order every time.
                AddToSections(uZtIK6c5qXuuP26Lvsj(result), section);

                // Starts the second section. From here on, every pair goes into this new object
                // instead of the first one.
                section = new Security.Rsa.RsaInterop.ConfigSection(da8dlKupEfgP1XXOpJ.lHMSPqtidu(36738));
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(36768), KZTOoigul6.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(36818), wP4OIObqAi.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(36868), oWkOY8UPjl.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(36920), p5rO6vDKp1.ToString(), "");
                section.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(36972), zxfO52Q1Lm.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(37034), mRYDO6sKCX.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(37102), grfDDBiJU6.ToString(), "");
                section.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(37166), Q4MDNT7cvh.ToString(), "");
                section.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(37232), tNMOekb4pu.ToString(), "");
                // v4xOreXBgv is written twice, here and under key 37576, so both keys always hold
                // the same text.
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(37318), v4xOreXBgv.ToString(), "");
                // The constant false is written, so this key always stores Boolean.FalseString
                // ("False") and never depends on the object's state.
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(37376), false.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(37420), a8fOp7C54x.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(37458), X27OzqEK2R.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(37496), RobDRC8Wxw.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(37538), XJ1DVmvWEc.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(37576), v4xOreXBgv.ToString(), "");
                // Only the Year, Month and Day of eHqOhWc4CL are used, each formatted separately
                // and joined by ConcatText. Month and Day share the format for 29524, and Year
                // uses the one for 29516. Any time-of-day part is not written.
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(37618), ConcatText(eHqOhWc4CL.Year.ToString(da8dlKupEfgP1XXOpJ.lHMSPqtidu(29516)), eHqOhWc4CL.Month.ToString(da8dlKupEfgP1XXOpJ.lHMSPqtidu(29524)), eHqOhWc4CL.Day.ToString(da8dlKupEfgP1XXOpJ.lHMSPqtidu(29524))), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(37678), H6ODxMYlia.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(37726), XV3DBFEB8Z.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(37782), dGXD9OoNpH.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(37856), enFDSuiUQh.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(37900), UTODHPRLtF.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(37944), crJDvaGmKQ.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(37986), t7DD3GDAkQ.ToString(), "");
                section.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(38038), VKIDuFVxad.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(38106), UaLDsKDCwa.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(38154), UcfDf5gGKH.ToString(), "");
                // This repeats the date from key 37618 built from the same eHqOhWc4CL, so the two
                // keys always carry identical text.
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(38212), ConcatText(eHqOhWc4CL.Year.ToString(da8dlKupEfgP1XXOpJ.lHMSPqtidu(29516)), eHqOhWc4CL.Month.ToString(da8dlKupEfgP1XXOpJ.lHMSPqtidu(29524)), eHqOhWc4CL.Day.ToString(da8dlKupEfgP1XXOpJ.lHMSPqtidu(29524))), "");
                section.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(38256), xNLDqwMDkH.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(38330), S8GOW9WmPX.ToString(), "");
                section.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(38416), t6GDwpbRkU.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(38478), dIkDmebeGj.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(38550), hv3D7wHD4f.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(38630), fTjDt441kB.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(38680), cMrDMrrfJV.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(38734), RIWDlVWNOb.ToString(), "");
                section.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(38784), aTNDKZJavZ.ToString(), "");
                section.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(38834), XbbDFCXedY.ToString(), "");
                // Uses the same year, month and day pattern as the two earlier dates, but reads
                // E9UDGJv6Rg instead of eHqOhWc4CL.
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(38898), ConcatText(E9UDGJv6Rg.Year.ToString(da8dlKupEfgP1XXOpJ.lHMSPqtidu(29516)), E9UDGJv6Rg.Month.ToString(da8dlKupEfgP1XXOpJ.lHMSPqtidu(29524)), E9UDGJv6Rg.Day.ToString(da8dlKupEfgP1XXOpJ.lHMSPqtidu(29524))), "");
                // The second section is appended after the first, keeping the fixed order of
                // sections in the result.
                AddToSections(uZtIK6c5qXuuP26Lvsj(result), section);

                // Starts the third and last section, which is appended just before the method
                // returns.
                section = new Security.Rsa.RsaInterop.ConfigSection(da8dlKupEfgP1XXOpJ.lHMSPqtidu(38948));
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(38966), T0sDbWpyKS.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(39000), eoNDAxGt4E.ToString(), "");
                section.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(39042), Tt8DnwW1yG.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(39092), QbbDCgB4PN.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(39132), Pj5DXFv8ji.ToString(), "");
                // As with key 33882 in the first section, this key is present but always has an
                // empty value.
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(39182), "", "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(39254), au3DUh42NG.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(39306), h4nDaQlP5L.ToString(), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(39354), vkgDQo6tZX.ToString(), "");
                // These two values are converted by the helper ColorToHtml instead of
                // ToString, so their text form follows that helper and not the type's default.
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(39418), ColorToHtml(EThDL543ho), "");
                // The second colour field gets the same ColorToHtml treatment as the value just
                // above it.
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(39478), ColorToHtml(a4LDTQnW1O), "");
                SetSectionValue(section, da8dlKupEfgP1XXOpJ.lHMSPqtidu(39534), EfPDy00rCu.ToString(), "");
                // The third section is appended last, so the result always holds these three
                // sections in creation order.
                AddToSections(uZtIK6c5qXuuP26Lvsj(result), section);

                // The same document object created at the start is returned, now holding the three
                // appended sections.
                return result;
            }
        }
    }
}
