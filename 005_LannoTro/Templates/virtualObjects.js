var plant = {
// [PRILETIX_PLANT]
};

var virtualObjects = [
// [PRILETIX_VIRTUAL_OBJECTS]
];

var summaryCards = [
// [SUMMARY_CARDS]
];
