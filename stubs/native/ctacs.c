/*
 * Stand-in for libctacs.so, the smart-card reader's CT-API library, which can't be had here.
 * CT_init opens card terminal ctn on port *pn and answers as a terminal that is present: 0 (OK),
 * or -1 (ERR_INVALID) when the port is not given.
 */
#include <stddef.h>

int CT_init(unsigned char ctn, int *pn)
{
    return pn == NULL ? -1 : 0;
}
