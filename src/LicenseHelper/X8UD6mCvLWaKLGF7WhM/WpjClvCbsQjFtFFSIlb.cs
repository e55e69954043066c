using System;
using System.ComponentModel;
using System.IO;
using KqfWvB8lroiEAVZRmj;

namespace X8UD6mCvLWaKLGF7WhM
{
    /// <summary>
    /// Провайдер лицензии программы ([LicenseProvider] у Program): файл лицензии рядом с программой
    /// загружается подписанным загрузчиком лицензий. Лицензия выдаётся, только если подпись файла
    /// проверена: при любой неудаче загрузчик сбрасывает держатель ключа, и тогда лицензии нет.
    /// </summary>
    internal sealed class WpjClvCbsQjFtFFSIlb : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, type.Assembly.GetName().Name + ".lic");
            var licence = new o1aFHjXkCD9Jx15xeU.Xef4A8C1E6SK5wxFmHh();
            var holder = licence.ajLOcTOZ7y;
            licence.zVAAIjurmX(path, true, new o1aFHjXkCD9Jx15xeU.Xef4A8C1E6SK5wxFmHh());

            if (File.Exists(path) && ReferenceEquals(holder, licence.ajLOcTOZ7y))
                return new ProgramLicense(path);
            if (allowExceptions)
                throw new LicenseException(type, instance, "Нет действительной лицензии: " + path);
            return null;
        }

        private sealed class ProgramLicense : License
        {
            private readonly string key;

            public ProgramLicense(string key)
            {
                this.key = key;
            }

            public override string LicenseKey
            {
                get { return key; }
            }

            public override void Dispose()
            {
            }
        }
    }
}
