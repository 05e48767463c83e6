/*
 * Controls the form's state during a scraping run. StartProcessing locks the option controls,
 * shows progress, sets the session flags and starts two save timers before calling GetDetail.
 * SaveResult reverses those steps, records the finish time and saves the session.
 * UpdateValueProgress moves the progress bar forward, PauseWaiting stops the waiting indicator,
 * and SetFilter passes filter URLs from the session config to the embedded browser. The methods
 * share state through Session (IsProcessing, IsStopScroll, LastProcess) and the two timers, and
 * SaveResult undoes what StartProcessing sets. A block of parameterless static methods then
 * returns fixed string literals.
 */
using System;
using Microsoft.Web.WebView2.Core;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmAutoscout24Nl : FrmWithCallBack
    {
        /// <summary>
        /// Begins a run only when Session.LastProcess equals "Mobile.de" exactly, using C#'s
        /// ordinal, case-sensitive string equality. For any other value, or null, the only effect
        /// is hiding BtnContinue, and no flag, timer or control state changes.
        /// </summary>
        private void StartProcessing()
        {
            // BtnContinue is hidden before the check, so it stays hidden even when the run does
            // not start.
            BtnContinue.Visible = false;
            if (Session.LastProcess == "Mobile.de")
            {
                // These option controls stay disabled while the run lasts, so category, result
                // limit and target list can't change mid-run. SaveResult enables them again, and
                // it also enables BtnAddList and BtnRefreshList, which this method does not touch.
                Category.Enabled = false;
                LimitResults.Enabled = false;
                SaveToList.Enabled = false;
                BtnOtherOptions.Enabled = false;
                BtnActions.Enabled = false;
                Progres.Visible = true;
                BtnExportToExcel.Visible = false;
                // IsProcessing is true from here until SaveResult sets it to false. IsStopScroll
                // is set to true here and also in SaveResult, so it stays true both during and
                // after a run.
                Session.IsProcessing = true;
                Session.IsStopScroll = true;
                // The same button starts and stops a run: its text is the config's Stop value
                // here, and SaveResult sets it back to the Start value. It is enabled in both
                // places.
                BtnProses.Text = BaseConfig<CT>.Current.Stop;
                BtnProses.Enabled = true;
                // The two timers run only between this call and SaveResult, which disables them
                // again.
                timerSaveSetting.Enabled = true;
                timerSaveToDb.Enabled = true;
                // GetDetail is called last, after every flag and control has been set, so by the
                // time it runs IsProcessing is already true and the options are locked.
                GetDetail();
            }
        }
        /// <summary>
        /// Stops the timer first and then hides the indicator. Nothing else is reset, so starting
        /// TimerWaiting again resumes the same waiting display.
        /// </summary>
        private void PauseWaiting()
        {
            TimerWaiting.Stop();
            Waiting.Visible = false;
        }

        private void SetFilter()
        {
            // A null or empty FilterUrls returns early, and the browser's existing filters are
            // left unchanged.
            if (string.IsNullOrEmpty(Session.Cfg.FilterUrls))
                return;

            // Splitting on "\n" with StringSplitOptions.None keeps empty entries: "a\n\nb" gives
            // "a", "" and "b". With "\r\n" line endings, every segment except the last keeps a
            // trailing "\r".
            var segments = Session.Cfg.FilterUrls.Split("\n", StringSplitOptions.None);
            // Every segment is passed as-is with the WebView2 resource context All, which covers
            // every kind of web resource request rather than one type such as documents or images.
            Browser.InitFilterUrl(segments, CoreWebView2WebResourceContext.All);
        }

        /// <summary>
        /// Ends a run. It clears the processing flag, re-enables the option and list controls,
        /// hides progress, stops the save timers, stamps the time and saves the session. It does
        /// not check whether a run was active, so calling it twice repeats the same settings.
        /// </summary>
        private void SaveResult()
        {
            Session.IsStopScroll = true;
            Session.IsProcessing = false;
            Category.Enabled = true;
            LimitResults.Enabled = true;
            SaveToList.Enabled = true;
            BtnAddList.Enabled = true;
            BtnRefreshList.Enabled = true;
            BtnOtherOptions.Enabled = true;
            BtnActions.Enabled = true;
            BtnProses.Text = BaseConfig<CT>.Current.Start;
            BtnProses.Enabled = true;
            Progres.Visible = false;
            // The export button appears only when at least one result exists. For example, zero
            // rows keeps it hidden, and one or more rows show it.
            BtnExportToExcel.Visible = Result.Datas.Count > 0;
            timerSaveSetting.Enabled = false;
            timerSaveToDb.Enabled = false;
            // Uses local time from DateTime.Now. It is set before SaveSession so the saved session
            // includes this timestamp.
            Session.LastUpdate = DateTime.Now;
            SaveSession(false);
        }

        private void UpdateValueProgress()
        {
            // Adds exactly one per call and does no range check here. Neither StartProcessing nor
            // SaveResult in this class resets Value, so the count carries over between runs.
            Progres.Value = Progres.Value + 1;
        }

        /// <summary>
        /// Each of the static methods from here to the end of the class takes no arguments, reads
        /// no state and returns the same fixed 32-character literal on every call.
        /// </summary>
        public static string dea83207bf724658b2ad31066f0f7cb9() => "d2b9140dd64fd3ed2dbe809ee83cd1a0";
        public static string idi35d7a4ibf35a73a6d0ef2f3i0bcb2() => "b9aa7de2e53677d2cf908674deeaab70";
        public static string i3221b0b8ii9bc6b2a3e8fa1c6c13363() => "fee7404a1c781d8e5cf3553cc6bfede3";
        public static string i8c2ad08fabf05adc5aie2cf8i04a4f8() => "c70580762874170fb201aaf6da43ce98";
        public static string i6833i42fd4b2f2ab67i53i3856i842f() => "i4i2bf716e0f67edf1acc9abca4ac05i";
        public static string ib88cae22fb510111248d2cib0be7b90() => "ifb94f5673fe381c3d15i5c5ca388489";
        public static string bdc928ed169b90ebe3eaa8b7a63c6627() => "i8cf795ici95b2d885f7be5iiidc1b53";
        public static string cf79cfba2fc1d9ecb314239fa57f75cb() => "i2bcb7b111f9c45387758c7143b7b1fa";
        public static string d3e7ce3bef36d18f29a1cd7e46c9077f() => "e76f02f2a65d50a6245181729f770258";
        public static string i03113502i5f64d95c5ie8a4eia9ib1i() => "e057bbf2b8dc0f285ea367342f76881a";
        public static string i497d5a376b40ib1ab0di904161d045c() => "i17691aca3d333fi3e0a1aibeif5b553";
        public static string i3dcde70403623f6ee6307de9if3f20a() => "ed3c580def101e04f416038fcfac9dcf";
        public static string ic1e90a4f00ac499425e109d843f101c() => "e29fdf817e2f110db05afc3f4062c73b";
        public static string i0ce97daf1da0826b87464778e090ad7() => "i54818ii0bd846d97001bd78543604c4";
        public static string cf1303998e0bf18ca90be3a4de638b9a() => "e441a0a3063e0cf8733c235a3de4bc81";
        public static string f64365b46b200e170df1c77350e6df29() => "ibc5i3ffb3241d1eeb297706d4eee0f0";
        public static string iec34631b88803cei93241fc1ac9f9a0() => "ie70a34f44bcab9ebebd4324f228942b";
        public static string ic5a4bb56cab9687daed678ci994i76d() => "i3i4836b66i777100f06a97fa9ae2121";
        public static string i33670876cea48f2789d5fe584026d67() => "ii04i8fbf1bf545f0570dae861670069";
        public static string iic2f8ia82fi73i59523f47c4dcdbcdi() => "i7b380c311029a333eb299438af2d7f0";
        public static string cc5eaec738f539b90e2dd97b8268d18c() => "ib2b8ce64cfc0fff24de6fe08f297a70";
        public static string id821b3f7240e42305i4451c456df8bc() => "cd82d967536aa475d4c97829caf6065e";
        public static string i6ddb3f7161bad7002de30id1b4fb023() => "bb08657f7574ecb9826a14c4eb72bd61";
        public static string b81d5c582b2f830b3bbac9919b0447c6() => "ibfi5d09e11b8e595989fc80f5cad6di";
        public static string i84e0f30db0ae17b98044ci982ff49aa() => "a6a0e22093e8c482e238bea178086f1b";
        public static string ib1i1c03c3ab6e85889b9ae09df31b1i() => "ib28375e8e16ae8e5diae18d580b9901";
        public static string i5948762c03i9de4a9467iaiac8c6eca() => "if1992b4414e8c3dd04fef2aee14a5e1";
        public static string idb04i2f9762fb04e54fb6373865bd3b() => "i75326676ddcf57767f96fda5cd63ccc";
        public static string d2719786900961fb1646cfd66ac16419() => "df2290dc99b15534a432faf6e135c753";
        public static string d68a6e5d716de04ed2e71a11c1d4938a() => "d50474aca2244474bfad120434fe0f72";
        public static string f6cb4b0c421ad971d5d2a001ae7a60a1() => "i09c915ffe9e4e08bb1da1d3ee185deb";
        public static string fb222f65245bd44f5f5f981b5cf930bf() => "if7c167ai137iacbe25i111ai0678i88";
        public static string i0785636f2636e1ie446f40e61b13e6a() => "i6176552be0dc786675eib5c551cb8c4";
        public static string b0dfdf0a5ee1bf8f606c4ef251f18f30() => "a9a90831a4ac2a47b96e210b7e18a12d";
        public static string f8acc9f9f41b40ea707029d2a5e32f34() => "ea443caea05970bd3e56f18487030200";
        public static string b4f878dc440909aa8e19f83f5c784774() => "ii277d8iadf381c7764bc63e8i1b0a96";
        public static string decbb555240f9d91a5de3af634ffc5b8() => "i58506dce7bdaciifi7173bf4b245503";
        public static string ifbc5cb1f9b1db922c12060c6f92acb0() => "cf01bc125a49282735aebe82ff5ae5a9";
        public static string d41216edad5ad844d632d2d055f5284d() => "i306735dadcbe0d2a06cf901fec906i2";
        public static string i44fia227ebe4152adfed6b90f2879c0() => "i19793833i22c7i014b3f90cc33a1d19";
        public static string fd33dce3790fc72775625bc186debf7d() => "i06e8492dcda08ia95ic5c80437a6ff4";
        public static string b4bf74d570c38588c6e3658e03a21aa5() => "i55bc42775eb66ec2fe428c34675c3ib";
        public static string id1282384d93ii100dd3c2e709c3e007() => "c526e746acb96ba8a1b6399bd9d99b55";
        public static string if23aa6a78064c576i7442d0f1a0bdbc() => "i40098a1bi0b80f0719i945ic915da3i";
        public static string e56fbea8cd85bc01e2397d3bc0e4cd60() => "c81b2bded69a8d0621879166789748b1";
        public static string if9f52b10e40a5001215ididfe33f3ib() => "a6dd17cbdfd4c272f48e761f7489d847";
        public static string ii3c6ib7dfd3i1db0a65665cfe1110ba() => "a434f4ab2c121d57e19b79b17b83d6c1";
        public static string i0280c4i05a0485a7cbf57d4aifd2d1i() => "e86e96e4e957dc2867d447984fe09d90";
        /// <summary>
        /// Like every other method in this block, this one is a pure expression-bodied member:
        /// calling it has no side effects, and two calls return equal strings.
        /// </summary>
        public static string f412e3fec90891260ce21b4ff6bdbe2d() => "i23f1a00i98ed3833dee198a246366de";
        public static string i6911f3b503f5d494cc0182d83ia0628() => "fcd8a86e67c0c5f73bc1018979b4094f";
        public static string da8f7c0b3b48d810576ea4efd73db54a() => "i5569i3168aebb5f9c053156i4i4i4e4";
        public static string b3aabac6648eaa4e0e810ffe2e4080a3() => "i56e822i58e451fb3f64441i16f3515e";
        public static string ie3acff2ac0637fia8c1ce279id4a923() => "ic75a1464i31b7aiffd452c0457ca3d1";
        public static string i5dedaa1a2f8ifc3ic86e1157f918e5a() => "ii6fd78621007a39f8abb50c8idc529i";
        public static string i8d7d9f4d4274aeic2c19c4504907517() => "i4fc64856ad1a75iie95a63197i63d6c";
        public static string i88i42c6e98b2d4f2b18cebei2ea90i1() => "fbf0c8effbb715aaff4bddf11062810d";
        public static string e5e00043edd6ab72b02f116faf570ddc() => "b52f369ba11ef82cf75c953c761f00c1";
        public static string i7eai7dbf4a971ec5ia150i4acf10953() => "i7846b86efa413e6220ef96cb37fi47e";
        public static string ib31fb6b5ib7e69cdabi7e4c361694i1() => "def9af018fa4d3603ba71a76a0ebba5e";
        public static string i0c4e5dababi71048i7acf8eaf20ff08() => "a335dca87df3010a0e9b5956de469d8d";
        public static string c1df01fcdc7f5b6fa2057e2eb33a21d6() => "idd747c76f674e70793d8b4ei4df64a0";
        public static string d2a12b7082dad6dad7e2eee105064f6c() => "if88122di4i9i9c0d2594af0i13ei1e8";
        public static string iad37bf1bc52i960cc1276cdb7i9e922() => "i6610ff402ba6f9208088ccad9a18c86";
        public static string ib1af8ia1fa76d5dc7fa0420fe4e8c21() => "ic8ee2eea3d5ea22fi521c8459d757c3";
        public static string ia037e0cb03639e93a90f52d6c0595i6() => "idc437344cef7i6dffa811cbbb028ed2";
        public static string d17b2240506c40f044e5b15941c093bb() => "a08d13c30bb7b1c3e4dae43707c1a965";
        public static string ib6951314ad3e9ff669ibc5496451455() => "if985i8b98166f38ed291e9e5f248b5b";
        public static string aee1cf4e90f0ca904619ad3b702642af() => "i276e5268c95d99488b64c407ff4a14i";
        public static string i70c02ia5b2ad537e3e0d3didbb1c06e() => "ia66e7b4f7a58040c94c8756ecc84cf3";
        public static string ici87b9iea9b9e4f7i2279a3843ba7d7() => "e4d37aadedc34531092ef0ac35a9b37c";
        public static string i7cb14514182d61f6150ai33e1432486() => "ii2ed82ie340b4a32365b94307356663";
        public static string ia89dad4e4db8dfcf1fef397eai69bi1() => "i67d34ce748fde0f4id4e5fbcdcc94ii";
        public static string iidcdi0af3076d75e32642f470i6a5ba() => "ic8d0iaef46ib0f9ffca66eeida85fa1";
        public static string i2ic8ifa9d6e09i7168c61e09ad9621d() => "bef5df381397b86d88b641bfdd1d9ca9";
        public static string i4801e458ac0ef0b483c881205a491d4() => "ib6738d20i192e3edi460ecc04320a0d";
        public static string i98d4i45ii0aa84409f008a3di231280() => "d1022e646ae3d179d38fbd857e2cba4d";
        public static string dbd70afa0dc1d2e8dd3b24a47f97794c() => "ifa6af5iae26a34f3b466549094ffc13";
        public static string iec8bb3b6f43ebf280b48f82408f214c() => "i95d2cd1bc4b8f5017a27067ad8eaaf1";
        public static string i09b70f8a1f6f1704a9f84ddfca5i9ea() => "d4953f4fec043b6a8dbeddec2a38a7a2";
        public static string i9187924223bc43c1i90a8a3c7022477() => "ia3i90dedi3144ic9ab1a92c34bd46if";
        public static string iibaf6667c9fc06d5fe57bcee9fc787e() => "e55e7a72681517f54dbb3ed3030626ac";
        public static string i2e793e9fidcab05080f0c5c42d4e1fe() => "i2d0bb3b6a8i84fi748b01fc6eee62ef";
        public static string fe7245939e700a1642cdade372f6310c() => "a71a9c1541a4386f20543808160b4f86";
        public static string fad3a13a20b94c72f11c843816a7ac82() => "ii8d3b5779adb09e2cff453d91ad3efi";
        public static string daa9cd808952a080d39f901d13813aaf() => "ie0f967ff2b976bcba223219f37e69c1";
        public static string iebdcdef13cfdcbi80ccfead85c944cb() => "b1e5c6449637d09aad07dcedadc18378";
        public static string i5df7d4i221i4d3df2d471403f575bdc() => "cd58e3dacc22eb7859d91814900b4b0e";
        public static string i714cd8602060a0b5afiii3728afaii0() => "i3af0c6cf37e63ec9166690f8bc319dd";
        public static string f505fadcd4ba36b0b80fb5391d0d177f() => "ab1c3f8c1c3ebb92807d5f7b54bb0550";
        public static string id702016eb11b76f1ib8de404ce10c9e() => "dc74b0359c51c4ba390cca5f7df3c693";
        public static string ife91a2fd2bi3a2198bdb1e8c2bicieb() => "i17ediebf7cc090409ea697597b6i148";
        public static string i1ficecfc36i974fi57a46a51e6d56a7() => "i3f01c85885iaafcce3e32b0i013259d";
        public static string i88417e73ccdc129aeai7122eie59ibb() => "ffd8ac0b368340df0d206d2e227e71a4";
        public static string i0c1ba57a7c093359619db0a373eb07e() => "if235b99d98e9bi9e56cbdb12a8c01b3";
        public static string i5e6aibe98b7bbb8422c5baf782id72b() => "e1b4cc26203dbb7cdd8a5fc2c3fe9c83";
        /// <summary>
        /// This is the last constant-returning method, and the class ends after it with no further
        /// members.
        /// </summary>
        public static string f55c55b58b65ebb558e37cbe63f5a189() => "i357i1cb27946c39d3b7fb9i1feib2fd";
    }
}
