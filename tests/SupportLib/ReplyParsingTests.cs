/*
 * Drives UserAreaFunctions through FakeLicenseService with hand-written replies and checks how
 * each reply shape becomes a result and an ErrCode. The shapes are plain OK or ERROR texts, OK:id
 * hardware replies and the sales XML. Error text mapping is also checked directly through the
 * ToErrCode and ToMessage extensions. Each server-backed test disposes its server so the swapped
 * instance is restored.
 */
using System;
using System.Text;
using global::SupportLib;
using InstInterface;
using Xunit;

namespace Tests.SupportLib
{
    /// <summary>
    /// Разбор ответов сервера в UserAreaFunctions и Utils: "OK", "ERROR:код", XML продаж.
    /// </summary>
    [Collection("SupportLib")]
    public class ReplyParsingTests
    {
        /// <summary>
        /// TypeID "7" is what appears as the second logged argument in "GetSaleForUser(u,7)".
        /// </summary>
        private static readonly ProductDescription Product = new ProductDescription { Name = "Product", TypeID = "7", Locale = "ru-RU", Version = "2.0" };

        [Fact]
        public void ErrorTexts_MapToCodesWithRussianMessages()
        {
            // Empty text means no error. The next two lines show that surrounding spaces are
            // trimmed and letter case is ignored.
            Assert.Equal(ErrCode.None, "".ToErrCode());
            Assert.Equal(ErrCode.NoSuchUser, " USER_NOT_FOUND ".ToErrCode());
            Assert.Equal(ErrCode.CanNotDeleteHardware, "cant_delete_hardware".ToErrCode());
            // Text with no known mapping becomes UnknownError instead of throwing.
            Assert.Equal(ErrCode.UnknownError, "something_new".ToErrCode());
            Assert.Equal("Срок действия демонстрационной версии истёк", ErrCode.DemoExpired.ToMessage());
        }

        [Fact]
        public void PlainReplies_OkErrorCodeOrNeither()
        {
            using (var server = new FakeLicenseService())
            {
                ErrCode err;
                server.Replies["IsUserExists"] = "OK";
                Assert.True(server.Area.IsUserExists("u", "p", out err));
                Assert.Equal(ErrCode.None, err);

                server.Replies["IsUserExists"] = "ERROR:no_such_user";
                Assert.False(server.Area.IsUserExists("u", "p", out err));
                Assert.Equal(ErrCode.NoSuchUser, err);

                // A reply that is neither OK nor an ERROR code gives false, yet err stays None.
                // Callers therefore cannot tell this case from a clean refusal by err alone.
                server.Replies["IsUserExists"] = "BUSY";
                Assert.False(server.Area.IsUserExists("u", "p", out err));
                Assert.Equal(ErrCode.None, err);

                // Ответ регистрации без префикса ошибки - сам результат (логин/uid)
                server.Replies["RegisterUser"] = "uid-42";
                // Without the error prefix, the whole reply text is returned as the result.
                Assert.Equal("uid-42", server.Area.RegisterDemoUser("d@example.com", "ru-RU", "h", out err));
                Assert.Equal(ErrCode.None, err);
                server.Replies["RegisterUser"] = "ERROR:user_already_exists";
                server.Area.RegisterDemoUser("d@example.com", "ru-RU", "h", out err);
                Assert.Equal(ErrCode.UserAlreadyExists, err);
            }
        }

        [Fact]
        public void HardwareReplies_OkIdErrorCodeOrBadFormat()
        {
            using (var server = new FakeLicenseService())
            {
                ErrCode err;
                var sale = new SaleDescription { Id = "s1" };
                // The id is the text after "OK:". The file content on the result is the Base64 the
                // caller passed in, not anything the server sent back.
                server.Replies["GetHardwareID"] = "OK:h5";
                HardwareDescription hw = server.Area.GetHardware("u", "p", sale, "RklMRQ==", out err);
                Assert.Equal("h5", hw.Id);
                Assert.Equal("RklMRQ==", hw.Base64FileContent);
                Assert.Equal(ErrCode.None, err);

                server.Replies["GetHardwareID"] = "ERROR:no_such_hardware_for_this_sale";
                Assert.Null(server.Area.GetHardware("u", "p", sale, "RklMRQ==", out err));
                Assert.Equal(ErrCode.NoSuchHardwareForThisSale, err);

                // An id without the "OK:" prefix is rejected as ErrorResponseFormat, even though
                // the id itself is readable.
                server.Replies["GetHardwareID"] = "h5";
                Assert.Null(server.Area.GetHardware("u", "p", sale, "RklMRQ==", out err));
                Assert.Equal(ErrCode.ErrorResponseFormat, err);

                server.Replies["DownloadLiscenseFiles"] = "ERROR:demo_expired";
                // Licence downloads use the same ERROR mapping and give null on failure.
                Assert.Null(server.Area.DownloadLiscenseFiles("u", "p", "2.0", sale, hw, out err));
                Assert.Equal(ErrCode.DemoExpired, err);
            }
        }

        [Fact]
        public void SalesXml_IsReadWithItsHardware()
        {
            using (var server = new FakeLicenseService())
            {
                server.Replies["GetSaleForUser"] = "\r\n<Response code=\"NoError\">" +
                    "<Sale><Id>s1</Id><ProductPack>Pack A</ProductPack><SaleDate>01.02.2020 10:00:00</SaleDate>" +
                    "<HardwareLimit>2</HardwareLimit><ActivatedLimit>1</ActivatedLimit><CountOfAvailableRemovals>3</CountOfAvailableRemovals>" +
                    "<Hardwares><Computer id=\"h1\" name=\"PC-1\" usageDate=\"15.03.2020 12:30:00\" isActivated=\"true\" /></Hardwares></Sale>" +
                    "<Sale><Id>s2</Id><ProductPack>Pack B</ProductPack><SaleDate>05.06.2021 00:00:00</SaleDate>" +
                    "<HardwareLimit>1</HardwareLimit><ActivatedLimit>1</ActivatedLimit><CountOfAvailableRemovals>0</CountOfAvailableRemovals></Sale>" +
                    "</Response>";
                ErrCode err;
                var sales = server.Area.GetSalesForUser("u", "p", Product, out err);

                Assert.Equal(ErrCode.None, err);
                Assert.Equal(new[] { "s1", "s2" }, sales.ConvertAll(s => s.Id));
                Assert.Equal(new DateTime(2020, 2, 1, 10, 0, 0), sales[0].SaleDate);
                Assert.Equal(new[] { 2, 1, 3 }, new[] { sales[0].HardwareLimit, sales[0].ActivatedLimit, sales[0].CountOfAvailableRemovals });
                // Hardware comes from Computer attributes. usageDate uses the same day-first
                // format, so "15.03.2020 12:30:00" is 15 March.
                HardwareDescription hw = Assert.Single(sales[0].HardwareList);
                Assert.Equal("PC-1", hw.Name);
                Assert.Equal(new DateTime(2020, 3, 15, 12, 30, 0), hw.UsageDate);
                Assert.True(hw.IsActivated);
                // A sale without a Hardwares element gets an empty list, not null.
                Assert.Empty(sales[1].HardwareList);
                Assert.Contains("GetSaleForUser(u,7)", server.Calls);
            }
        }

        [Fact]
        public void SalesXml_WithoutSalesWithAnErrorOrWithABadNode_GivesNullAndACode()
        {
            using (var server = new FakeLicenseService())
            {
                ErrCode err;
                // A NoError response that contains no Sale elements reports NoSuchProduct.
                server.Replies["GetSaleForUser"] = "<Response code=\"NoError\" />";
                Assert.Null(server.Area.GetSalesForUser("u", "p", Product, out err));
                Assert.Equal(ErrCode.NoSuchProduct, err);

                // A code other than NoError wins even when Sale elements are present.
                server.Replies["GetSaleForUser"] = "<Response code=\"no_such_user\"><Sale /></Response>";
                Assert.Null(server.Area.GetSalesForUser("u", "p", Product, out err));
                Assert.Equal(ErrCode.NoSuchUser, err);

                // У продажи нет HardwareLimit
                server.Replies["GetSaleForUser"] = "<Response code=\"NoError\"><Sale><Id>s1</Id><ProductPack>P</ProductPack>" +
                    "<SaleDate>01.02.2020</SaleDate><ActivatedLimit>1</ActivatedLimit><CountOfAvailableRemovals>0</CountOfAvailableRemovals></Sale></Response>";
                Assert.Null(server.Area.GetSalesForUser("u", "p", Product, out err));
                // One missing required element fails the whole reply with ErrorRequest instead of
                // skipping that sale.
                Assert.Equal(ErrCode.ErrorRequest, err);
            }
        }
    }
}
