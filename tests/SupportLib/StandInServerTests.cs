using System.Collections.Generic;
using global::SupportLib;
using InstInterface;
using Xunit;

namespace Tests.SupportLib
{
    /// <summary>
    /// Задачи SupportLib через UserOperations, как их вызывает MainSupportControl, против
    /// запущенного стенда лицензионного сервера (он отказывает всем).
    /// </summary>
    [Collection("SupportLib")]
    public class StandInServerTests
    {
        private static UserOperations NewOperations(List<object[]> results)
        {
            var operations = new UserOperations();
            operations.Init();
            operations.GetUserDone = (user, err) => results.Add(new object[] { user, err });
            operations.GetAvailableSalesDone = (sales, err) => results.Add(new object[] { sales, err });
            return operations;
        }

        [Fact]
        public void SignIn_IsRefusedWithTheServersErrorCodeAndItsMessage()
        {
            var results = new List<object[]>();
            NewOperations(results).GetUser("user@example.com", "secret".HashString());

            Assert.Single(results);
            Assert.Null(results[0][0]);
            Assert.Equal(ErrCode.NoSuchUser, results[0][1]);
            Assert.Equal("Пользователь с таким логином и паролем не найден", ((ErrCode)results[0][1]).ToMessage());
        }

        [Fact]
        public void DemoRegistration_IsRefused()
        {
            var results = new List<object[]>();
            NewOperations(results).RegisterDemoUser("demo@example.com", "ru-RU");

            Assert.Null(results[0][0]);
            Assert.Equal(ErrCode.NoSuchUser, results[0][1]);
        }

        [Fact]
        public void AvailableSales_AreEmptyWithAnErrorWhenTheServerGivesNone()
        {
            var results = new List<object[]>();
            var user = new User { Login = "user@example.com", PasswordHash = "secret".HashString() };
            var product = new ProductDescription { Name = "Product", TypeID = "1", Locale = "ru-RU", Version = "1.0" };
            NewOperations(results).GetAvailableSales(user, product, "RklMRQ==");

            Assert.Empty((List<SaleHardwareAccessibility>)results[0][0]);
            Assert.Equal(ErrCode.ErrorRequest, results[0][1]);
        }
    }
}
