/*
 * Checks SaleHardwareAccessibility, which plans server operations from a sale's hardware limit,
 * activation limit, remaining removals and current hardware list. The plan is then scored with
 * Cost and run with ExecuteOperations. Plan builds the sale and calls DefineOperations, which must
 * come before IsAvailable, Cost or execution are read. Runs that reach the server use
 * FakeLicenseService, so the logged Calls show the exact order of operations and the point where a
 * plan stops.
 */
using System;
using System.Collections.Generic;
using System.Text;
using global::SupportLib;
using InstInterface;
using Xunit;

namespace Tests.SupportLib
{
    /// <summary>
    /// SaleHardwareAccessibility: план операций по лимитам продажи, его стоимость и выполнение
    /// на сервере (ответы задаёт тест).
    /// </summary>
    [Collection("SupportLib")]
    public class SalePlanningTests
    {
        private static readonly User Someone = new User { Login = "u", PasswordHash = "p" };

        /// <summary>
        /// Only the year of UsageDate varies. It decides which computer counts as the oldest.
        /// </summary>
        private static HardwareDescription Hw(string id, int year, bool activated)
        {
            return new HardwareDescription { Id = id, UsageDate = new DateTime(year, 1, 1), IsActivated = activated };
        }

        private static SaleHardwareAccessibility Plan(int hardwareLimit, int activatedLimit, int removals, HardwareDescription hardware, params HardwareDescription[] list)
        {
            var sale = new SaleDescription { Id = "s1", HardwareLimit = hardwareLimit, ActivatedLimit = activatedLimit, CountOfAvailableRemovals = removals };
            sale.HardwareList.AddRange(list);
            var accessibility = new SaleHardwareAccessibility { User = Someone, Sale = sale, Hardware = hardware };
            // Planning runs once, here. Later changes to the sale would not be seen by the plan.
            accessibility.DefineOperations();
            return accessibility;
        }

        /// <summary>
        /// A computer that is not yet in the sale's list. It has no Id match there, and its file
        /// content is what AddHardware sends.
        /// </summary>
        private static HardwareDescription ThisComputer()
        {
            return new HardwareDescription { Id = "Demo", Base64FileContent = "RklMRQ==" };
        }

        [Fact]
        public void FullSet_RemovesTheOldest_AddsAndActivatesTheNewOne_ThenGetsTheLicence()
        {
            // Самый старый компьютер и активирован, и удаляется: отдельной деактивации нет
            var accessibility = Plan(2, 1, 1, ThisComputer(), Hw("h2", 2021, false), Hw("h1", 2019, true));
            Assert.True(accessibility.IsAvailable);
            Assert.Equal(5, accessibility.Cost);

            using (var server = new FakeLicenseService())
            {
                server.Replies["RemoveHardware"] = "OK";
                server.Replies["AddHardware"] = "OK:h9";
                server.Replies["SetHardwareActivateStatus"] = "OK";
                server.Replies["DownloadLiscenseFiles"] = Convert.ToBase64String(Encoding.ASCII.GetBytes("LICENSE"));
                License license = null;
                ErrCode err = ErrCode.UnknownError;
                var operations = new UserOperations { GetLicensesDone = (l, e) => { license = l; err = e; } };
                // The result comes through the GetLicensesDone callback. The assertions right
                // after this call rely on that callback having already run.
                operations.GetLicenses(Someone, new ProductDescription { Version = "2.0" }, accessibility);

                // h1 from 2019 is removed as the oldest. The new id h9 from the AddHardware reply
                // is then used for activation and download.
                Assert.Equal(new[] { "RemoveHardware(s1,h1)", "AddHardware(s1,RklMRQ==)", "SetHardwareActivateStatus(s1,h9,True)", "DownloadLiscenseFiles(s1,h9)" }, server.Calls);
                Assert.Equal(ErrCode.None, err);
                Assert.Equal("LICENSE", Encoding.ASCII.GetString(license.Content));
            }
        }

        [Fact]
        public void FreeSlot_WithActivationsUsedUp_DeactivatesTheOldest_AndStopsAtTheFirstRefusal()
        {
            // A slot is free (3 > 1), but the single activation is held by h1.
            var accessibility = Plan(3, 1, 0, ThisComputer(), Hw("h1", 2019, true));
            Assert.Equal(4, accessibility.Cost);

            using (var server = new FakeLicenseService())
            {
                server.Replies["AddHardware"] = "ERROR:this_hardware_is_virtualpc";
                // AddHardware is refused, so nothing after it runs. The server's error becomes the
                // plan's ErrorCode.
                Assert.False(accessibility.ExecuteOperations());
                Assert.Equal(ErrCode.ThisHardwareIsVirtualPc, accessibility.ErrorCode);
                Assert.Equal(new[] { "AddHardware(s1,RklMRQ==)" }, server.Calls);
            }
        }

        [Fact]
        public void KnownComputer_NotActivated_TakesTheActivationOfTheOldest()
        {
            var accessibility = Plan(3, 2, 0, new HardwareDescription { Id = "h3" }, Hw("h1", 2020, true), Hw("h2", 2019, true), Hw("h3", 2021, false));
            Assert.Equal(3, accessibility.Cost);

            using (var server = new FakeLicenseService())
            {
                server.Replies["SetHardwareActivateStatus"] = "OK";
                Assert.True(accessibility.ExecuteOperations());
                Assert.Equal(new[] { "SetHardwareActivateStatus(s1,h2,False)", "SetHardwareActivateStatus(s1,h3,True)" }, server.Calls);
            }
        }

        [Fact]
        public void ActivatedComputerIsFoundByItsId_AndAFullSetWithoutRemovalsIsUnavailable()
        {
            var activated = Plan(1, 1, 0, new HardwareDescription { Id = "h1" }, Hw("h1", 2020, true));
            Assert.True(activated.IsAvailable);
            Assert.Equal(0, activated.Cost);
            // No server is set up for this run. An empty plan succeeds without making any call.
            Assert.True(activated.ExecuteOperations());

            // The hardware limit is full (1 of 1) and no removals remain, so no plan can make
            // room.
            var full = Plan(1, 1, 0, ThisComputer(), Hw("h1", 2020, true));
            Assert.False(full.IsAvailable);
            Assert.Equal(ErrCode.CanNotDeleteHardware, full.ErrorCode);
            // int.MaxValue marks an unavailable plan as never the cheapest.
            Assert.Equal(int.MaxValue, full.Cost);
        }
    }
}
