/* The program's own small native helpers of the NC data interpreter (INTERPRETER NCDateninterpreter):
   length of a vector from its integer components, and swapping two values. Loaded as
   nccad432.dll through the dllmap in App.config. */
#include <math.h>
#include <stdint.h>

/* Length of (dx, dy), computed in float and cut to an integer (3, 4 -> 5; 1, 1 -> 1). */
int32_t PythagLong(const int32_t *dx, const int32_t *dy)
{
    float x = (float)*dx, y = (float)*dy;
    return (int32_t)sqrtf(x * x + y * y);
}

/* Length of (dx, dy) as float. */
float PythagSngI(const int32_t *dx, const int32_t *dy)
{
    float x = (float)*dx, y = (float)*dy;
    return sqrtf(x * x + y * y);
}

/* Length of (dx, dy) as float. */
float PythagSngL(const int32_t *dx, const int32_t *dy)
{
    float x = (float)*dx, y = (float)*dy;
    return sqrtf(x * x + y * y);
}

void cSwapLong(int32_t *a, int32_t *b)
{
    int32_t t = *a; *a = *b; *b = t;
}

/* The values arrive as 32-bit integers (the declaration passes Int32); swapped whole. */
void cSwapShort(int32_t *a, int32_t *b)
{
    int32_t t = *a; *a = *b; *b = t;
}

void cSwapSng(float *a, float *b)
{
    float t = *a; *a = *b; *b = t;
}
