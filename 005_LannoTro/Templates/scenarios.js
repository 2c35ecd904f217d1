var scenarios = [
// [PRILETIX_SCENARIOS]
];
