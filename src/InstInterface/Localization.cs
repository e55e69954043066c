/*
 * Holds the fixed Russian texts shown during install and uninstall. Texts containing {0} and {1}
 * are format strings filled by string.Format with an action's name and its result. Texts ending in
 * ": " expect an error message or a path to be appended after them.
 */
namespace InstInterface
{
    /// <summary>
    /// Сообщения процесса установки
    /// </summary>
    public static class Localization
    {
        public const string InitInst = "Подготовка к установке...";
        /// <summary>
        /// string.Format(PerformAction, name) puts the action's name at {0}.
        /// </summary>
        public const string PerformAction = "Выполнение действия {0}";
        public const string DoActioDone = "Действие {0} выполнено с результатом {1}";
        public const string AbortedByUser = "Установка прервана пользователем.";
        public const string ErrorOccured = "Произошла ошибка: ";
        public const string CleanTemp = "Удаление временных файлов...";
        public const string PostActionsTimeout = "Превышено время ожидания завершающих действий.";
        public const string PostActionsError = "Ошибка завершающих действий: ";
        public const string Cleanup = "Очистка завершена.";
        public const string FinishInstall = "Установка завершена.";
        public const string UndoAction = "Отмена действия {0}";
        public const string UndoActions = "Изменения отменены.";
        /// <summary>
        /// The folder path is appended after the colon.
        /// </summary>
        public const string DeleteFromProgramFilesCheck = "Удаление папки программы: ";
        public const string DeleteFromProgramFilesDone = "Папка программы удалена.";
        public const string DeleteFromProgramFilesError = "Ошибка удаления папки программы: ";
        public const string DeleteFromApplicationDataCheck = "Удаление данных программы: ";
        public const string DeleteFromApplicationData = "Удаление папки данных ";
        public const string DeleteFromApplicationDataDone = "Папка данных удалена.";
        public const string DeleteFromApplicationDataError = "Ошибка удаления папки данных: ";
    }
}
