#!/usr/bin/env python3
# Stand-in for the XACT authoring tool, which can't be had here. It writes the three XACT files
# that Game1.Initialize opens (settings packito.xgs, wave bank "Wave Bank.xwb", sound bank
# "Sound Bank.xsb") in the formats that MonoGame's XACT readers accept: one simple cue per name
# below, each playing its own short silent 16-bit mono PCM wave (a blank placeholder sound).
# Usage: python3 stubs/write_xact.py [output folder, default src/Content/audio]
import os
import struct
import sys

CUES = ['menu', 'title', 'packito3', 'Bulle', 'Eoh', 'aspiro', 'bad', 'explode', 'grapin', 'hihi',
        'letsplay', 'ouch', 'raid0', 'singing', 'wooshin', 'ww']
WAVE_BANK = 'Wave Bank'
RATE = 22050
SAMPLES = RATE // 10
VOLUME_0DB = 0xB4


def name64(text):
    return text.encode('ascii').ljust(64, b'\0')


def settings():
    # XGSF version 42: the header, then one public category "Default" with no instance limit.
    categories_offset = 77
    names_offset = categories_offset + 10
    header = struct.pack('<4sHHHIIB', b'XGSF', 0, 42, 0, 0, 0, 3)
    header += struct.pack('<HHHHHHH', 1, 0, 0, 0, 0, 0, 0)
    header += struct.pack('<11I', categories_offset, names_offset, 0, 0, 0, 0,
                          names_offset, names_offset + 8, 0, 0, 0)
    category = struct.pack('<BHHBHBB', 0xFF, 0, 0, 0, 0, VOLUME_0DB, 0x02)
    return header + category + b'Default\0'


def wave_bank():
    # WBND version 46: bank data, one 24-byte entry per wave, then the wave data.
    wave = b'\0' * (SAMPLES * 2)
    count = len(CUES)
    data_offset = 52
    meta_offset = data_offset + 96
    waves_offset = meta_offset + 24 * count
    # Format: PCM (0), 1 channel, RATE, block align 2, 16 bits.
    fmt = 0 | (1 << 2) | (RATE << 5) | (2 << 23) | (1 << 31)
    header = struct.pack('<4sII', b'WBND', 46, 44)
    header += struct.pack('<10I', data_offset, 96, meta_offset, 24 * count, waves_offset, 0, 0, 0,
                          waves_offset, len(wave) * count)
    bank = struct.pack('<II', 0, count) + name64(WAVE_BANK) + struct.pack('<IIIIQ', 24, 64, 4, 0, 0)
    entries = b''.join(struct.pack('<IIIIII', SAMPLES << 4, fmt, i * len(wave), len(wave), 0, 0)
                       for i in range(count))
    return header + bank + entries + wave * count


def sound_bank():
    # SDBK version 43: one simple cue per name, each pointing at a simple sound that plays the
    # wave of the same index from the wave bank.
    count = len(CUES)
    names = b''.join(c.encode('ascii') + b'\0' for c in CUES)
    bank_names_offset = 138
    cues_offset = bank_names_offset + 64
    sounds_offset = cues_offset + 5 * count
    names_offset = sounds_offset + 12 * count
    header = struct.pack('<4sHHHIIB', b'SDBK', 0, 43, 0, 0, 0, 3)
    header += struct.pack('<HHHHBHHH', count, 0, 0, count, 1, count, len(names), 0)
    header += struct.pack('<10I', cues_offset, 0xFFFFFFFF, names_offset, 0, 0xFFFFFFFF, 0,
                          bank_names_offset, 0, 0, sounds_offset)
    header += name64('Sound Bank')
    cues = b''.join(struct.pack('<BI', 0, sounds_offset + 12 * i) for i in range(count))
    sounds = b''.join(struct.pack('<BHBhBHHB', 0, 0, VOLUME_0DB, 0, 0, 0, i, 0) for i in range(count))
    return header + name64(WAVE_BANK) + cues + sounds + names


def main():
    folder = sys.argv[1] if len(sys.argv) > 1 else os.path.join('src', 'Content', 'audio')
    os.makedirs(folder, exist_ok=True)
    for name, data in [('packito.xgs', settings()), (WAVE_BANK + '.xwb', wave_bank()),
                       ('Sound Bank.xsb', sound_bank())]:
        with open(os.path.join(folder, name), 'wb') as f:
            f.write(data)


if __name__ == '__main__':
    main()
