// log4net reads its configuration (the log4net section of DriveScan.exe.config) when LogUtils first logs
[assembly: log4net.Config.XmlConfigurator(Watch = true)]
