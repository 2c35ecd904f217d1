var varsReadConditioning = [
// [VARS_READ_CONDITIONING]
];
