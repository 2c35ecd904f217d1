var version = {
  "name": "[NAME]",
  "version": "[VERSION]",
  "os": "[OS_NAME]",
  "created": [DATE_TIME_UNIX],
  "versionGUI": "[VERSION_GUI]",
  "versionPackage": "[VERSION_PACKAGE]"
};
