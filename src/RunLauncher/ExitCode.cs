namespace Velvenor.NetEcm.RunLauncher
{
    /// <summary>
    /// Definiert die Rückgabe der RunLauncher-Process-Klasse
    /// </summary>
    class ExitCode
    {
        /// <summary>
        ///  Erfolgsmeldung
        /// </summary>
        public const int SUCCESS = 0;

        /// <summary>
        /// Es wurde ein Fehler bei der Ausführung des LAUNCHER erzeugt
        /// </summary>
        public const int ERROR_WHILE_RUNNING_LAUNCHER = 99800;

        /// <summary>
        /// Der LAUNCHER wurde in dem Arbeitsverzeichnis nicht gefunden
        /// </summary>
        public const int ERROR_LAUNCHER_NOT_FOUND = 99801;
    }
}
