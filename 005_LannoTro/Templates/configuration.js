var configuration = {
  "lang": "[LANG]",
  "authentication": "[TYPE]",
  "voltage": [VOLTAGE],
  "timeZone": "[TIME_ZONE]",
  "ntp": [BOOL_NTP],
  "gap": [GAP]
};
